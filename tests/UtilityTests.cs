/*
 * Tests the device utility methods against the coredll.dll window table, a device text folder and
 * the registry. Each test first sets up the state a utility reads: device fields, a BuildTime
 * registry value, open windows, or a registered hot key. It then checks what the utility returns
 * or which kernel calls it logs, and removes that state at the end.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using MiveRix.Embedded.Utility;
using Xunit;

namespace MiveRix.Embedded.Tests
{
    public class UtilityTests
    {
        // Opens the windows of "another program" in the coredll stand-in's window table.
        [DllImport("coredll.dll", EntryPoint = "CreateWindowExW", CharSet = CharSet.Unicode)]
        private static extern IntPtr CreateWindowEx(int ExStyle, string ClassName, string WindowName, int Style,
            int X, int Y, int Width, int Height, IntPtr Parent, IntPtr Menu, IntPtr Instance, IntPtr Param);

        [DllImport("coredll.dll")]
        private static extern bool DestroyWindow(IntPtr hWnd);

        /// <summary>
        /// Makes a window with only a class, a title and a parent; every style, position, size and
        /// handle argument is zero.
        /// </summary>
        private static IntPtr Window(string ClassName, string Title, IntPtr Parent) =>
            CreateWindowEx(0, ClassName, Title, 0, 0, 0, 0, 0, Parent, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);

        [Fact]
        public void IdentityGettersReadTheirOwnSysInfoField()
        {
            // Each field is a name=value line, and each getter should return only its own field's
            // value.
            using (new DeviceFolder("ucDeviceName=MX-7\nucPartNumber=PN-42\nucSerialNumberRO=SN-0001\nucSerialNumberRW=RW-9\n" +
                                    "ucManufactureDate=2024-05-06\nucBootloaderVer=BL 1.2\nucOSVer=CE 6.0 R3\n"))
            {
                // Trailing NUL characters are trimmed before each comparison, so any padding the
                // getters return does not affect the test.
                Assert.Equal("SN-0001", UtilMethods.GetSerialNumber().TrimEnd('\0'));
                Assert.Equal("CE 6.0 R3", UtilMethods.GetKernelVersion().TrimEnd('\0'));
                Assert.Equal("BL 1.2", UtilMethods.GetBootLoaderVersion().TrimEnd('\0'));
                Assert.Equal("2024-05-06", UtilMethods.GetManufacturingDate().TrimEnd('\0'));
                Assert.Equal("PN-42", UtilMethods.GetPartNumber().TrimEnd('\0'));
                Assert.Equal("MX-7", UtilMethods.GetModelNumber().TrimEnd('\0'));
            }
        }

        private static void BuildTime(string Value)
        {
            // CreateSubKey opens the key if it exists and creates it if not, so the helper can be
            // called more than once in a test.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\MTK\DeviceInfo\SoftwareVer"))
                key.SetValue("BuildTime", Value);
        }

        [Fact]
        public void KernelDateAndTimeComeFromBuildTime()
        {
            try
            {
                // Per the asserts, text before the separating spaces becomes the kernel date and
                // text after it becomes the kernel time.
                BuildTime("2012-01-01  10:00");
                Assert.Equal("2012-01-01", UtilMethods.GetKernelDate());
                Assert.Equal("10:00", UtilMethods.GetKernelTime());

                // With no separator, the whole value is returned as the date and the time is an
                // empty string.
                BuildTime("20120101");
                Assert.Equal("20120101", UtilMethods.GetKernelDate());
                Assert.Equal("", UtilMethods.GetKernelTime());
            }
            finally
            {
                // The whole tree is deleted even when an assert fails, so no BuildTime value is
                // left for later tests.
                Registry.LocalMachine.DeleteSubKeyTree(@"Software\MTK");
            }
        }

        [Fact]
        public void GetWindowHandleFindsTheWindowAndItsChildByTitle()
        {
            IntPtr main = Window("OtherApp", "Other", IntPtr.Zero);
            IntPtr child = Window("Button", "Scan", main);
            IntPtr second = Window("OtherApp", "Second", IntPtr.Zero);
            try
            {
                Assert.Equal(main, UtilMethods.GetWindowHandle("OtherApp", "Other"));
                // A search with the top-level class also finds a child window by its title, not
                // only the top-level window.
                Assert.Equal(child, UtilMethods.GetWindowHandle("OtherApp", "Scan"));
                Assert.Equal(second, UtilMethods.GetWindowHandle("OtherApp", "Second"));
                // An unmatched title returns IntPtr.Zero rather than throwing.
                Assert.Equal(IntPtr.Zero, UtilMethods.GetWindowHandle("OtherApp", "Missing"));
            }
            finally
            {
                // Windows are destroyed in the reverse order of creation, so the child goes before
                // its parent.
                DestroyWindow(second);
                DestroyWindow(child);
                DestroyWindow(main);
            }
        }

        [Fact]
        public void IsAlreadyRunningBringsTheRunningProgramForward()
        {
            // The class name given here is the one IsAlreadyRunning is expected to match together
            // with the title.
            IntPtr running = Window("#NETCF_AGL_BASE_", "Inventory", IntPtr.Zero);
            Assert.True(UtilMethods.IsAlreadyRunning("Inventory"));
            Assert.Equal(running, WinAPI.sysGetForegroundWindow());

            DestroyWindow(running);
            // Once the window is gone, the same title no longer counts as running.
            Assert.False(UtilMethods.IsAlreadyRunning("Inventory"));
        }

        [Fact]
        public void ResetsAndSuspendReachTheKernel()
        {
            using (DeviceFolder device = new DeviceFolder())
            {
                UtilMethods.WarmReset();
                UtilMethods.ColdReboot();
                UtilMethods.SuspendDevice();
                // The expected order shows that warm reset and cold reboot send the same control
                // code, but cold reboot sets the clean-reboot flag first.
                Assert.Equal(new[] { "KernelIoControl 0x0101003C", "SetCleanRebootFlag", "KernelIoControl 0x0101003C",
                                     "GwesPowerOffSystem" }, device.Log);
            }
        }

        [Fact]
        public void RegisteredHotKeyReportsDownThenUpUntilUnregistered()
        {
            HotKey hotKey = new HotKey();
            List<HotKey.HotKeyStates> states = new List<HotKey.HotKeyStates>();
            hotKey.HotKeyEvent += (sender, e) => states.Add(e.HotKeyState);

            // Passing true registers key 42, so its key-down and key-up events are reported in
            // that order.
            hotKey.RegisterHotKey(42, true);
            WinAPI.sysKeyboardEvent(42, 0, WinAPI.KeyboardEventFlag.KeyDown, 0);
            Assert.Equal(HotKey.HotKeyStates.KeyDown, hotKey.LastHotKeyState);
            WinAPI.sysKeyboardEvent(42, 0, WinAPI.KeyboardEventFlag.KeyUp, 0);
            Assert.Equal(new[] { HotKey.HotKeyStates.KeyDown, HotKey.HotKeyStates.KeyUp }, states.ToArray());
            Assert.Equal(HotKey.HotKeyStates.KeyUp, hotKey.LastHotKeyState);

            // Passing false unregisters the key, so a later press adds no event and the count
            // stays at two.
            hotKey.RegisterHotKey(42, false);
            WinAPI.sysKeyboardEvent(42, 0, WinAPI.KeyboardEventFlag.KeyDown, 0);
            Assert.Equal(2, states.Count);
            hotKey.Dispose();
        }
    }
}
