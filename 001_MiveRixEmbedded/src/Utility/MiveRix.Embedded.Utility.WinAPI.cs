using System;

namespace MiveRix.Embedded.Utility {

    #region Declarations required by both C# and NS Code

    /// <summary>
    /// The class is abstract but declares a public constructor. Instances can only come from
    /// subclasses; the static extern members need no instance. The extern declarations carry no
    /// DllImport attribute here, so the entry points they bind to are not stated in this file.
    /// </summary>
    public abstract class WinAPI {
        /// <exclude/>
        public static extern bool sysEnableWindow(System.IntPtr Arg1, bool Arg2);

        /// <exclude/>
        public static extern IntPtr sysFindWindow(string Arg1, string Arg2);

        /// <exclude/>
        public static extern short sysGetAsyncKeyState(int Arg1);

        /// <exclude/>
        public static extern int sysGetClassName(System.IntPtr hWnd, char[] Arg2, int Arg3);

        /// <exclude/>
        public static extern IntPtr sysGetForegroundWindow();

        /// <exclude/>
        public static extern short sysGetKeyState(int Arg1);

        /// <exclude/>
        public static extern int sysGetLastError();

        /// <exclude/>
        public static extern System.IntPtr sysGetWindow(System.IntPtr Arg1, WindowType Arg2);

        /// <exclude/>
        public static extern int sysGetWindowText(System.IntPtr Arg1, char[] Arg2, int Arg3);

        /// <exclude/>
        public static extern void sysKeyboardEvent(byte ScanCode, byte VirtualKey, KeyboardEventFlag Flags, int Arg4);

        /// <exclude/>
        public static extern bool sysRegisterHotKey(System.IntPtr Arg1, HotKeyId Arg2, KeyModifiers Arg3, int Arg4);

        /// <exclude/>
        public static extern bool sysSetForegroundWindow(System.IntPtr Arg1);

        /// <exclude/>
        public static extern bool sysShowWindow(System.IntPtr Arg1, WindowDisplay Arg2);

        /// <exclude/>
        public static extern bool sysSystemParametersInfoW(SystemParameter Arg1, int Arg2, char[] Arg3, SystemInfoAction Arg4);

        /// <exclude/>
        public static extern bool sysUnregisterHotKey(System.IntPtr Arg1, HotKeyId Arg2);

        /// <exclude/>
        public static extern IntPtr sysCreateFileW(string lpFileName, Access dwDesiredAccess, Share dwShareMode, IntPtr lpSecurityAttributes, CreateDisposition dwCreationDisposition, FileAttribute dwFlagsAndAttributes, IntPtr hTemplateFile);

        /// <exclude/>
        public static extern IntPtr sysCreateEventW(IntPtr lpEventAttributes, bool bManualReset, bool bInitialState, string lpName);

        /// <exclude/>
        public static extern int sysWaitForSingleObject(IntPtr hHandle, int dwMilliseconds);

        /// <exclude/>
        public static extern bool sysCloseHandle(IntPtr hObject);
        /// <exclude/>
        public WinAPI() {}

    }

    /// <summary>
    /// Contains routines for general utility methods.
    /// </summary>
    public abstract class UtilMethods {
        /// <exclude/>
        public static extern bool KernelIoControl(int dwIoControlCode, System.IntPtr lpInBuf, int nInBufSize, System.IntPtr lpOutBuf, int nOutBufSize, ref int lpBytesReturned);

        /// <exclude/>
        public static extern int USI_GetSysInfo(ref SYSINFO lpSysInfo);

        #region code modified to support USI
        /// <summary>
        /// Configures the state of the serial port power.
        /// </summary>
        /// <param name="Enable">Supply power to the serial port?</param>
        /// <exclude/>
        public static void EnableSerialPower(bool Enable) {}

        /// <summary>
        /// Resets the device.  Equivalent to a soft reset.
        /// </summary>
        /// <exclude/>
        public static void WarmReset() {}

        /// <summary>
        /// Performs a hard reboot of the device.
        /// </summary>
        /// <remarks>
        /// Currently not supported by firmware.
        /// </remarks>
        /// <exclude/>
        public static void ColdReboot() {}

        /// <exclude/>
        public static void SuspendDevice() {}
        #endregion

        /// <exclude/>
        public UtilMethods() {}
    }
    #endregion
}
