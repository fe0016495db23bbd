using System;
using System.Runtime.InteropServices;

namespace MiveRix.Embedded.Utility {

    #region Declarations required by both C# and NS Code

    /// <summary>
    /// The class is abstract but declares a public constructor. Instances can only come from
    /// subclasses; the static extern members need no instance. Each extern binds to the Windows CE
    /// entry point of coredll.dll that its name gives.
    /// </summary>
    public abstract class WinAPI {
        /// <exclude/>
        [DllImport("coredll.dll", EntryPoint = "EnableWindow", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern bool sysEnableWindow(System.IntPtr hWnd, bool bEnable);

        /// <exclude/>
        [DllImport("coredll.dll", EntryPoint = "FindWindowW", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern IntPtr sysFindWindow(string lpClassName, string lpWindowName);

        /// <exclude/>
        [DllImport("coredll.dll", EntryPoint = "GetAsyncKeyState", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern short sysGetAsyncKeyState(int vKey);

        /// <exclude/>
        [DllImport("coredll.dll", EntryPoint = "GetClassNameW", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int sysGetClassName(System.IntPtr hWnd, char[] lpClassName, int nMaxCount);

        /// <exclude/>
        [DllImport("coredll.dll", EntryPoint = "GetForegroundWindow", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern IntPtr sysGetForegroundWindow();

        /// <exclude/>
        [DllImport("coredll.dll", EntryPoint = "GetKeyState", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern short sysGetKeyState(int nVirtKey);

        /// <exclude/>
        [DllImport("coredll.dll", EntryPoint = "GetLastError", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int sysGetLastError();

        /// <exclude/>
        [DllImport("coredll.dll", EntryPoint = "GetWindow", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern System.IntPtr sysGetWindow(System.IntPtr hWnd, GetWindowType uCmd);

        /// <exclude/>
        [DllImport("coredll.dll", EntryPoint = "GetWindowTextW", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int sysGetWindowText(System.IntPtr hWnd, char[] lpString, int nMaxCount);

        /// <exclude/>
        [DllImport("coredll.dll", EntryPoint = "keybd_event", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern void sysKeyboardEvent(byte VirtualKey, byte ScanCode, KeyboardEventFlag Flags, int ExtraInfo);

        /// <exclude/>
        [DllImport("coredll.dll", EntryPoint = "RegisterHotKey", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern bool sysRegisterHotKey(System.IntPtr hWnd, HotKeyId id, KeyModifiers fsModifiers, int vk);

        /// <exclude/>
        [DllImport("coredll.dll", EntryPoint = "SetForegroundWindow", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern bool sysSetForegroundWindow(System.IntPtr hWnd);

        /// <exclude/>
        [DllImport("coredll.dll", EntryPoint = "ShowWindow", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern bool sysShowWindow(System.IntPtr hWnd, WindowDisplay nCmdShow);

        /// <exclude/>
        [DllImport("coredll.dll", EntryPoint = "SystemParametersInfoW", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern bool sysSystemParametersInfoW(SystemParameter uiAction, int uiParam, char[] pvParam, SystemInfoAction fWinIni);

        /// <exclude/>
        [DllImport("coredll.dll", EntryPoint = "UnregisterHotKey", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern bool sysUnregisterHotKey(System.IntPtr hWnd, HotKeyId id);

        /// <exclude/>
        [DllImport("coredll.dll", EntryPoint = "CreateFileW", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern IntPtr sysCreateFileW(string lpFileName, Access dwDesiredAccess, Share dwShareMode, IntPtr lpSecurityAttributes, CreateDisposition dwCreationDisposition, FileAttribute dwFlagsAndAttributes, IntPtr hTemplateFile);

        /// <exclude/>
        [DllImport("coredll.dll", EntryPoint = "CreateEventW", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern IntPtr sysCreateEventW(IntPtr lpEventAttributes, bool bManualReset, bool bInitialState, string lpName);

        /// <exclude/>
        [DllImport("coredll.dll", EntryPoint = "WaitForSingleObject", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int sysWaitForSingleObject(IntPtr hHandle, int dwMilliseconds);

        /// <exclude/>
        [DllImport("coredll.dll", EntryPoint = "CloseHandle", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern bool sysCloseHandle(IntPtr hObject);
        /// <exclude/>
        public WinAPI() {}

        /// <summary>
        /// The relation of the window that sysGetWindow retrieves (GW_ values).
        /// </summary>
        public enum GetWindowType { Next = 2, Child = 5 }

        /// <summary>
        /// How sysKeyboardEvent moves the key (KEYEVENTF_ values).
        /// </summary>
        public enum KeyboardEventFlag { KeyDown = 0, KeyUp = 2 }

        /// <summary>
        /// The identifier a hot key is registered under.
        /// </summary>
        public enum HotKeyId { }

        /// <summary>
        /// Keys that must be held with a hot key, and KeyUp to be told of its release too (MOD_ values).
        /// </summary>
        public enum KeyModifiers { KeyUp = 0x1000 }

        /// <summary>
        /// How sysShowWindow shows a window (SW_ values).
        /// </summary>
        public enum WindowDisplay { }

        /// <summary>
        /// The system parameter that sysSystemParametersInfoW works on (SPI_ values).
        /// </summary>
        public enum SystemParameter { }

        /// <summary>
        /// Whether sysSystemParametersInfoW saves and broadcasts a change (SPIF_ values).
        /// </summary>
        public enum SystemInfoAction { }

        /// <summary>
        /// The access sysCreateFileW asks for (GENERIC_ values).
        /// </summary>
        public enum Access { }

        /// <summary>
        /// The sharing sysCreateFileW allows (FILE_SHARE_ values).
        /// </summary>
        public enum Share { }

        /// <summary>
        /// What sysCreateFileW does when the file exists or not.
        /// </summary>
        public enum CreateDisposition { }

        /// <summary>
        /// The attributes and flags of a file sysCreateFileW creates (FILE_ATTRIBUTE_ values).
        /// </summary>
        public enum FileAttribute { }
    }

    #endregion
}
