/*
 * Reads device identity and firmware details and triggers low-level device actions on a Windows CE
 * handheld through P/Invoke. The SYSINFO getters each build a fresh struct with arrays sized to
 * the marshaled layout, call USI_GetSysInfo, and decode one fixed-width byte field with
 * Encoding.Default. The kernel date and time instead split the BuildTime string read from the
 * registry. GetWindowHandle and IsAlreadyRunning locate windows through the WinAPI wrappers, and
 * the reset and suspend methods hand control to coredll. No state is kept between calls, and every
 * catch block rethrows the exception unchanged.
 */
using System;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Text;


namespace MiveRix.Embedded.Utility
{
    #region Structures Declartion

    /// <summary>
    /// Marshaled in declaration order with no gaps, because byte arrays need no alignment, so each
    /// offset in the comments is the running sum of the earlier SizeConst values: for example 64 +
    /// 24 = 88 for ucSerialNumberRO. The whole struct spans 292 + 16 = 308 bytes. Each getter
    /// allocates every array at exactly its SizeConst length, because the marshaler rejects an
    /// embedded array whose length differs from the declared one.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SYSINFO {/* Fields that pad out to pre-defined offset below to maintain backwards compatability with V1.0 API
                            * they are lined up next to the pre-defined offsets in commends,
                            * if pre-defined offsets do not match current layout, you will see error in comments. */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] // 0
        public Byte[] ucDeviceName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] // 16
        public Byte[] ucManufactureID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] // 32
        public Byte[] ucPartNumber;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] // 48
        public Byte[] ucConfigNumber;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)] // 64
        public Byte[] ucSerialNumberMB;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)] // 88
        public Byte[] ucSerialNumberRO;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)] // 108
        public Byte[] ucSerialNumberRW;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] // 132
        public Byte[] ucManufactureDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)] // 148
        public Byte[] ucMicroPVer;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)] // 180
        public Byte[] ucBootloaderVer;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)] // 212
        public Byte[] ucOSVer;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)] // 244
        public Byte[] ucIPLVer;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] // 276
        public Byte[] ucBTMACAddress;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] // 292
        public Byte[] ucWiFiMACAddresss;
    };

    /// <summary>
    /// The Win32 SYSTEMTIME: eight 16-bit fields, 16 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SYSTEMTIME
    {
        public UInt16 wYear;
        public UInt16 wMonth;
        public UInt16 wDayOfWeek;
        public UInt16 wDay;
        public UInt16 wHour;
        public UInt16 wMinute;
        public UInt16 wSecond;
        public UInt16 wMilliseconds;
    };

    #endregion

    public static class UtilMethods
    {

        // constants from sdkcompat.h
        private const int FILE_DEVICE_HAL = 0x00000101, // 257
                          METHOD_BUFFERED = 0,
                          FILE_ANY_ACCESS = 0;

        #region DLL Import Declaration	

        /// <summary>
        /// Fills the SYSINFO passed by ref. The struct holds arrays, so it is marshaled out to
        /// native memory and back, and every array must already exist at its declared length before
        /// the call.
        /// </summary>
        [DllImport("VADOne_API.dll")]
        public static extern int USI_GetSysInfo(ref SYSINFO sysinfo);


        /// <summary>
        /// Takes no arguments. ColdReboot calls it immediately before the HAL reboot request, so
        /// the flag is already in place when the device restarts.
        /// </summary>
        [DllImport("coredll.dll", EntryPoint = "SetCleanRebootFlag",
            SetLastError = true)]
        static extern void sysSetCleanRebootFlag();

        /// <summary>
        /// Called only by SuspendDevice. It takes no arguments and returns nothing to check.
        /// </summary>
        [DllImport("coredll.dll", EntryPoint = "GwesPowerOffSystem",
            SetLastError = true)]
        extern static void sysGwesPowerOffSystem();			// "GwesPowerOffSystem"


        /// <summary>
        /// Public binding that uses raw IntPtr buffers. The reset methods pass IntPtr.Zero with a
        /// size of 0 for both buffers, because the reboot request carries no data in either
        /// direction.
        /// </summary>
        [DllImport("coredll.dll", EntryPoint = "KernelIoControl",
            CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern bool KernelIoControl(int dwIoControlCode, IntPtr lpInBuf,
                                int nBufSize, IntPtr lpOutBuf, int nOutBufSize,
                                ref int lpBytesReturned);

        [DllImport("coredll.dll", EntryPoint = "SystemTimeToFileTime",
                CharSet = CharSet.Unicode, SetLastError = true)]
        static extern bool SystemTimeToFileTime(
                [In] ref SYSTEMTIME lpSystemTime,
                ref FILETIME lpFileTime);	 // "SystemTimeToFileTime"

        /// <summary>
        /// A second binding to the same KernelIoControl entry point. It declares the input buffer
        /// as a uint and the output as a char array, which the marshaler passes as a pointer to the
        /// array's elements.
        /// </summary>
        [DllImport("coredll.dll", EntryPoint = "KernelIoControl",
                CharSet = CharSet.Unicode,
                SetLastError = true)]
        static extern bool sysKernelIoControl(
                                    int dwIoControlCode,
                                    uint lpInBuf,
                                    int nInBufSize,
                                    char[] lpOutBuf,
                                    int nOutBufSize,
                                    ref int bytesReturned);	// "KernelIoControl"

        [DllImport("coredll.dll", EntryPoint = "FileTimeToSystemTime",
                CharSet = CharSet.Unicode, SetLastError = true)]
        static extern bool FileTimeToSystemTime(
                        [In] ref FILETIME lpFileTime,
                        ref SYSTEMTIME lpSystemTime);

        [DllImport("coredll.dll", EntryPoint = "GetLocalTime",
                CharSet = CharSet.Unicode, SetLastError = true)]
        static extern void GetLocalTime(ref SYSTEMTIME lpSystemTime);

        #endregion

        /// <summary>
        /// Packs an I/O control code: device type in bits 16 and up, access in bits 14-15, function
        /// in bits 2-13, method in bits 0-1. With FILE_DEVICE_HAL 0x101, function 15 and the other
        /// two fields 0, the result is (0x101 &lt;&lt; 16) | (15 &lt;&lt; 2) = 0x01010000 | 0x3C =
        /// 0x0101003C. Inputs are not masked, so each must fit its own field or it will overlap its
        /// neighbour.
        /// </summary>
        private static int CTL_CODE(int DeviceType, int Function, int Method, int Access)
        {
            return ((DeviceType << 16) | (Access << 14) | (Function << 2) | Method);
        }
        /// <summary>
        /// Utility Function to return HandHeld Devices Serial Number
        /// </summary>
        /// <returns> Returns the serial number as string.</returns>
        public static string GetSerialNumber()
        {

            // Every SYSINFO getter repeats this setup: a new struct for each call, with all
            // fourteen arrays allocated at their SizeConst lengths. Only one field is read
            // afterwards, but the marshaler needs the whole layout present to copy the struct.
            string sSerialNumber = string.Empty;
            SYSINFO sysinfo = new SYSINFO();
            sysinfo.ucDeviceName = new Byte[16];
            sysinfo.ucManufactureID = new Byte[16];
            sysinfo.ucPartNumber = new Byte[16];
            sysinfo.ucConfigNumber = new Byte[16];
            sysinfo.ucSerialNumberMB = new Byte[24];
            sysinfo.ucSerialNumberRO = new Byte[20];
            sysinfo.ucSerialNumberRW = new Byte[24];
            sysinfo.ucManufactureDate = new Byte[16];
            sysinfo.ucMicroPVer = new Byte[32];
            sysinfo.ucBootloaderVer = new Byte[32];
            sysinfo.ucOSVer = new Byte[32];
            sysinfo.ucIPLVer = new Byte[32];
            sysinfo.ucBTMACAddress = new Byte[16];
            sysinfo.ucWiFiMACAddresss = new Byte[16];

            try
            {
                USI_GetSysInfo(ref sysinfo);
                // Decodes all 20 bytes of the field with the platform's default code page and does
                // no trimming. Any bytes after the text come through as characters, zero bytes as
                // '\0', so callers that compare or display the value have to trim it themselves.
                sSerialNumber = Encoding.Default.GetString(sysinfo.ucSerialNumberRO, 0, 20);
            }
            catch (System.Exception)
            {
                throw;
            }
            return sSerialNumber;
        }
        /// <summary>
        /// Utility Function to return Kernel Version
        /// </summary>
        /// <returns> Returns the Kernal Version as string.</returns>
        public static string GetKernelVersion()
        {
            string sKernelVersion = string.Empty;

            SYSINFO sysinfo = new SYSINFO();
            sysinfo.ucDeviceName = new Byte[16];
            sysinfo.ucManufactureID = new Byte[16];
            sysinfo.ucPartNumber = new Byte[16];
            sysinfo.ucConfigNumber = new Byte[16];
            sysinfo.ucSerialNumberMB = new Byte[24];
            sysinfo.ucSerialNumberRO = new Byte[20];
            sysinfo.ucSerialNumberRW = new Byte[24];
            sysinfo.ucManufactureDate = new Byte[16];
            sysinfo.ucMicroPVer = new Byte[32];
            sysinfo.ucBootloaderVer = new Byte[32];
            sysinfo.ucOSVer = new Byte[32];
            sysinfo.ucIPLVer = new Byte[32];
            sysinfo.ucBTMACAddress = new Byte[16];
            sysinfo.ucWiFiMACAddresss = new Byte[16];

            try
            {
                USI_GetSysInfo(ref sysinfo);
                // Same decoding as the serial number, over the 32-byte OS version field at offset
                // 212, with its padding kept.
                sKernelVersion = Encoding.Default.GetString(sysinfo.ucOSVer, 0, 32);
            }
            catch (System.Exception)
            {
                throw;
            }
            return sKernelVersion;
        }
        /// <summary>
        /// Utility Function to return Kernel Date of HandHeld Device.
        /// </summary>
        /// <returns> Returns the Kernal Date as string.</returns>
        public static string GetKernelDate()
        {
            string sKernelDate = string.Empty;

            try
            {
                string buildtime = string.Empty;
                // The key is closed before any parsing, so the steps below work only on the local
                // copy of BuildTime. If the value is absent, buildtime stays empty and the method
                // returns an empty string.
                RegistryKey deviceKey = Registry.LocalMachine.OpenSubKey("Software\\MTK\\DeviceInfo\\SoftwareVer", true);
                if (deviceKey.GetValue("BuildTime") != null)
                {
                    buildtime = deviceKey.GetValue("BuildTime").ToString();
                }
                deviceKey.Close();
                if (buildtime.Length > 0)
                {
                    int index = buildtime.IndexOf(" ");
                    // A space at index 0 also fails this test, so a value that begins with a space
                    // is returned whole by the else branch.
                    if (index > 0)
                    {
                        // Splitting on single spaces yields empty entries wherever spaces repeat,
                        // and those entries are skipped so only real words are counted. For "aaa
                        // bbb ccc" the pieces are aaa, an empty entry, bbb and ccc, and the first
                        // counted word, aaa, becomes the result. The loop keeps running, but
                        // wordCount equals 1 only once, so later words never replace it.
                        string[] words = buildtime.Split(' ');
                        int wordCount = 0;
                        foreach (string word in words)
                        {
                            if (word.Trim() != "")
                            {
                                wordCount++;
                                if (wordCount == 1)
                                {
                                    sKernelDate = word;
                                }

                            }
                        }
                    }
                    else
                    {
                        // With no space after the first character, the whole BuildTime value is
                        // treated as the date.
                        sKernelDate = buildtime;
                    }
                }
            }
            catch (System.Exception)
            {
                throw;
            }
            return sKernelDate;

        }
        /// <summary>
        /// Utility Function to return Kernel time of HandHeld Device.
        /// </summary>
        /// <returns> Returns the Kernal Time as string.</returns>
        public static string GetKernelTime()
        {
            string sKernelTime = string.Empty;

            try
            {
                string buildtime = string.Empty;
                // Same registry read and split as GetKernelDate. The difference is that a value
                // with no space after its first character yields an empty string here, not the
                // whole value.
                RegistryKey deviceKey = Registry.LocalMachine.OpenSubKey("Software\\MTK\\DeviceInfo\\SoftwareVer", true);
                if (deviceKey.GetValue("BuildTime") != null)
                {
                    buildtime = deviceKey.GetValue("BuildTime").ToString();
                }
                deviceKey.Close();
                if (buildtime.Length > 0)
                {
                    int index = buildtime.IndexOf(" ");
                    if (index > 0)
                    {
                        string[] words = buildtime.Split(' ');
                        int wordCount = 0;
                        foreach (string word in words)
                        {
                            if (word.Trim() != "")
                            {
                                wordCount++;
                                // Takes the second non-empty word: for "aaa  bbb ccc" that is bbb.
                                // If there is only one word, the result stays empty.
                                if (wordCount == 2)
                                {
                                    sKernelTime = word;
                                }

                            }
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                throw;
            }
            return sKernelTime;

        }
        /// <summary>
        /// Utility Function to return HandHeld device Boot loader Version
        /// </summary>
        /// <returns> Returns the Boot Loader Version as string.</returns>
        public static string GetBootLoaderVersion()
        {
            string sBootLoaderVersion = string.Empty;

            SYSINFO sysinfo = new SYSINFO();
            sysinfo.ucDeviceName = new Byte[16];
            sysinfo.ucManufactureID = new Byte[16];
            sysinfo.ucPartNumber = new Byte[16];
            sysinfo.ucConfigNumber = new Byte[16];
            sysinfo.ucSerialNumberMB = new Byte[24];
            sysinfo.ucSerialNumberRO = new Byte[20];
            sysinfo.ucSerialNumberRW = new Byte[24];
            sysinfo.ucManufactureDate = new Byte[16];
            sysinfo.ucMicroPVer = new Byte[32];
            sysinfo.ucBootloaderVer = new Byte[32];
            sysinfo.ucOSVer = new Byte[32];
            sysinfo.ucIPLVer = new Byte[32];
            sysinfo.ucBTMACAddress = new Byte[16];
            sysinfo.ucWiFiMACAddresss = new Byte[16];

            try
            {
                USI_GetSysInfo(ref sysinfo);
                // Reads the 32-byte bootloader field at offset 180. As in the other SYSINFO
                // getters, the padding stays in the string.
                sBootLoaderVersion = Encoding.Default.GetString(sysinfo.ucBootloaderVer, 0, 32);
            }
            catch (System.Exception)
            {
                throw;
            }
            return sBootLoaderVersion;
        }
        /// <summary>
        /// Utility Function to return HandHeld device Boot loader Date.
        /// </summary>
        /// <returns> Returns the Boot Loader Date as string.</returns>
        public static string GetBootLoaderDate()
        {

            try
            {
                return string.Empty;
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Utility Function to return HandHeld device Boot loader time.
        /// </summary>
        /// <returns> Returns the Boot Loader time as string.</returns>
        public static string GetBootLoaderTime()
        {

            try
            {
                return string.Empty;
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Utility Function to return Keyboard Version.
        /// </summary>
        /// <returns> Returns the Keyboard version as string.</returns>
        public static string GetKeyboardVersion()
        {

            try
            {
                return string.Empty;
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Utility Function to return Keyboard type.
        /// </summary>
        /// <returns> Returns the Keyboard type</returns> 
        public static KeyboardType GetKeyboardType()
        {
            try
            {
                return KeyboardType.Key29;
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Utility Function to return Scanner type.
        /// </summary>
        /// <returns> Returns the Scanner type</returns> 
        public static ScannerType GetScannerType()
        {
            try
            {
                return ScannerType.IS4813;
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Utility Function to return Hardware Revision.
        /// </summary>
        /// <returns> Returns the Hardware Revision string</returns>
        public static string GetHardwareRev()
        {

            try
            {
                return string.Empty;
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Utility Function to return Manufacturing Date.
        /// </summary>
        /// <returns> Returns the Manufacturing Date string</returns>
        public static string GetManufacturingDate()
        {
            string sMfgDate = string.Empty;

            SYSINFO sysinfo = new SYSINFO();
            sysinfo.ucDeviceName = new Byte[16];
            sysinfo.ucManufactureID = new Byte[16];
            sysinfo.ucPartNumber = new Byte[16];
            sysinfo.ucConfigNumber = new Byte[16];
            sysinfo.ucSerialNumberMB = new Byte[24];
            sysinfo.ucSerialNumberRO = new Byte[20];
            sysinfo.ucSerialNumberRW = new Byte[24];
            sysinfo.ucManufactureDate = new Byte[16];
            sysinfo.ucMicroPVer = new Byte[32];
            sysinfo.ucBootloaderVer = new Byte[32];
            sysinfo.ucOSVer = new Byte[32];
            sysinfo.ucIPLVer = new Byte[32];
            sysinfo.ucBTMACAddress = new Byte[16];
            sysinfo.ucWiFiMACAddresss = new Byte[16];

            try
            {
                USI_GetSysInfo(ref sysinfo);
                // Takes 16 bytes from offset 132 and returns them exactly as stored, without
                // parsing them as a date.
                sMfgDate = Encoding.Default.GetString(sysinfo.ucManufactureDate, 0, 16);
            }
            catch (System.Exception)
            {
                throw;
            }
            return sMfgDate;
        }
        /// <summary>
        /// Utility Function to return Part Number information.
        /// </summary>
        /// <returns> Returns the Part Number string information</returns>
        public static string GetPartNumber()
        {
            string sPartNumber = string.Empty;

            SYSINFO sysinfo = new SYSINFO();
            sysinfo.ucDeviceName = new Byte[16];
            sysinfo.ucManufactureID = new Byte[16];
            sysinfo.ucPartNumber = new Byte[16];
            sysinfo.ucConfigNumber = new Byte[16];
            sysinfo.ucSerialNumberMB = new Byte[24];
            sysinfo.ucSerialNumberRO = new Byte[20];
            sysinfo.ucSerialNumberRW = new Byte[24];
            sysinfo.ucManufactureDate = new Byte[16];
            sysinfo.ucMicroPVer = new Byte[32];
            sysinfo.ucBootloaderVer = new Byte[32];
            sysinfo.ucOSVer = new Byte[32];
            sysinfo.ucIPLVer = new Byte[32];
            sysinfo.ucBTMACAddress = new Byte[16];
            sysinfo.ucWiFiMACAddresss = new Byte[16];

            try
            {
                USI_GetSysInfo(ref sysinfo);
                // Takes 16 bytes from offset 32, untrimmed.
                sPartNumber = Encoding.Default.GetString(sysinfo.ucPartNumber, 0, 16);
            }
            catch (System.Exception)
            {
                throw;
            }
            return sPartNumber;
        }
        /// <summary>
        /// Utility Function to find if it a touch panel device
        /// </summary>
        /// <returns> Returns the value true/false is toucch enabled/notouch panel device</returns>
        public static bool IsTouchPanel()
        {

            try
            {
                return true;
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Utility Function to return Configuration Number.
        /// </summary>
        /// <returns> Returns the Configuration Number string</returns>
        public static string GetConfigurationNumber()
        {

            try
            {
                return string.Empty;
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Utility Function to return HandHeld Device Model Number.
        /// </summary>
        /// <returns> Returns the Model Number as string</returns>
        public static string GetModelNumber()
        {
            string sModelNumber = string.Empty;

            SYSINFO sysinfo = new SYSINFO();
            sysinfo.ucDeviceName = new Byte[16];
            sysinfo.ucManufactureID = new Byte[16];
            sysinfo.ucPartNumber = new Byte[16];
            sysinfo.ucConfigNumber = new Byte[16];
            sysinfo.ucSerialNumberMB = new Byte[24];
            sysinfo.ucSerialNumberRO = new Byte[20];
            sysinfo.ucSerialNumberRW = new Byte[24];
            sysinfo.ucManufactureDate = new Byte[16];
            sysinfo.ucMicroPVer = new Byte[32];
            sysinfo.ucBootloaderVer = new Byte[32];
            sysinfo.ucOSVer = new Byte[32];
            sysinfo.ucIPLVer = new Byte[32];
            sysinfo.ucBTMACAddress = new Byte[16];
            sysinfo.ucWiFiMACAddresss = new Byte[16];

            try
            {
                USI_GetSysInfo(ref sysinfo);
                // The model number comes from the device-name field, the first 16 bytes of the
                // structure at offset 0.
                sModelNumber = Encoding.Default.GetString(sysinfo.ucDeviceName, 0, 16);
            }
            catch (System.Exception)
            {
                throw;
            }
            return sModelNumber;
        }
        /// <summary>
        /// Utility Function to return CPLD Version
        /// </summary>
        /// <returns> Returns the CPLD Version</returns> 
        public static string GetCPLDVersion()
        {

            try
            {
                return string.Empty;
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Utility Function to return Window Handle.
        /// </summary>
        /// <returns> Returns the IntPtr for the window matching to classname or titlename</returns> 
        public static IntPtr GetWindowHandle(string CLASSNAME, string CONTROL_TITLE)
        {
            try
            {
                // Searches in three stages that share loopCount. Stage one checks the window found
                // by class name, stage two walks a limited depth beneath it, and stage three scans
                // a sibling chain comparing class and title. The first window whose text exactly
                // equals CONTROL_TITLE is returned; otherwise the result is IntPtr.Zero.
                IntPtr parentForm = IntPtr.Zero;
                IntPtr lastForm;
                // One 128-char buffer is reused for every title and class name read. Each string
                // is cut at its first '\0', so only what was written before the terminator is
                // compared.
                char[] windowTitle = new char[128];
                int loopCount = 0;
                // Stage one looks up a window by class name alone and checks its title before any
                // descent.
                parentForm = WinAPI.sysFindWindow(CLASSNAME, null);
                WinAPI.sysGetWindowText(parentForm, windowTitle, windowTitle.Length);
                string formTitle = new string(windowTitle);
                formTitle = formTitle.Substring(0, formTitle.IndexOf('\0'));
                if (formTitle == CONTROL_TITLE)
                {
                    return parentForm;
                }

                // Stage two starts at the first child of the stage-one window.
                parentForm = WinAPI.sysGetWindow(parentForm, WinAPI.GetWindowType.Child);
                do
                {
                    // lastForm remembers the top window of the current column, so the walk can
                    // return to it after descending and then move sideways.
                    lastForm = parentForm;
                    // Descends at most five levels through first children, checking each title on
                    // the way. A window without a child ends the descent early. Below the top row
                    // only the first child of each level is examined.
                    for (int i = 0; i < 5; i++)
                    {
                        WinAPI.sysGetWindowText(parentForm, windowTitle, windowTitle.Length);
                        formTitle = new string(windowTitle);
                        formTitle = formTitle.Substring(0, formTitle.IndexOf('\0'));
                        if (formTitle == CONTROL_TITLE)
                        {
                            return parentForm;
                        }

                        parentForm = WinAPI.sysGetWindow(parentForm, WinAPI.GetWindowType.Child);
                        if (parentForm == IntPtr.Zero) break;
                    }
                    parentForm = lastForm;


                    // Moves to the next sibling of the column top, and the stage ends when there
                    // is none. The do-while allows up to 101 passes, because loopCount is tested
                    // after being incremented from 0. If the stage breaks on pass k, loopCount is
                    // left at k - 1.
                    parentForm = WinAPI.sysGetWindow(parentForm, WinAPI.GetWindowType.Next);
                    if (parentForm == IntPtr.Zero) break;
                } while (++loopCount <= 100);
                // Stage three starts from the window returned for a zero handle with the Child
                // relation, then follows the Next chain. It continues from the count stage two
                // left behind: if stage two broke on pass 4, loopCount is 3 and this loop gets 97
                // passes; if stage two used all 101 passes, this loop does not run.
                parentForm = WinAPI.sysGetWindow(IntPtr.Zero, WinAPI.GetWindowType.Child);
                while (loopCount++ < 100)
                {
                    WinAPI.sysGetClassName(parentForm, windowTitle, windowTitle.Length);
                    string sClassName = new string(windowTitle);
                    sClassName = sClassName.Substring(0, sClassName.IndexOf('\0'));
                    // The title is read only for windows whose class name matches CLASSNAME
                    // exactly, with a case-sensitive comparison.
                    if (sClassName == CLASSNAME)
                    {
                        WinAPI.sysGetWindowText(parentForm, windowTitle, windowTitle.Length);
                        formTitle = new string(windowTitle);
                        formTitle = formTitle.Substring(0, formTitle.IndexOf('\0'));
                        if (formTitle == CONTROL_TITLE)
                        {
                            return parentForm;
                        }

                    }
                    parentForm = WinAPI.sysGetWindow(parentForm, WinAPI.GetWindowType.Next);
                }
                // The while condition increments even on its failing test, so reaching this point
                // without a match always leaves loopCount above 100, and IntPtr.Zero is returned.
                if (loopCount >= 100)
                {
                    parentForm = IntPtr.Zero;
                }
                return parentForm;
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Utility Function to return Window Handle.
        /// </summary>
        /// <returns> Returns the true if the window is already running or false </returns> 
        public static Boolean IsAlreadyRunning(String windowName)
        {
            try
            {
                // Looks for a window of class "#NETCF_AGL_BASE_" whose title is windowName. If one
                // exists, it is brought to the foreground and the method returns true; otherwise
                // it returns false and no window is touched.
                IntPtr handle = WinAPI.sysFindWindow("#NETCF_AGL_BASE_", windowName);
                if (!handle.Equals(IntPtr.Zero))
                {
                    WinAPI.sysSetForegroundWindow(handle);
                    return true;
                }
                return false;
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Utility Function to control power to all serial ports.
        /// </summary>
        public static void EnableSerialPower(bool enable)
        {
            try
            {
            }
            catch (System.Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// Utility Function to perform a Warm reset
        /// Added for PCY2758 support.
        /// </summary>
        public static void WarmReset()
        {
            try
            {
                Int32 bytesReturned = 0;
                // Both warm and cold reset send the same HAL reboot code (function 15); a cold
                // reboot sets the clean reboot flag first. The return value is not checked.
                Int32 IOCTL_HAL_REBOOT = CTL_CODE(FILE_DEVICE_HAL, 15, METHOD_BUFFERED, FILE_ANY_ACCESS);
                // No data travels in either direction: both buffers are IntPtr.Zero with size 0,
                // and bytesReturned is there only to satisfy the ref parameter.
                KernelIoControl(IOCTL_HAL_REBOOT, IntPtr.Zero, 0, IntPtr.Zero, 0, ref bytesReturned);
            }
            catch (System.Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Utility Function to perform a Cold reboot
        /// Added for PCY2758 support.
        /// </summary>
        public static void ColdReboot()
        {
            try
            {
                Int32 bytesReturned = 0;
                Int32 IOCTL_HAL_REBOOT = CTL_CODE(FILE_DEVICE_HAL, 15, METHOD_BUFFERED, FILE_ANY_ACCESS);
                // The clean-reboot flag is set before the reboot request, because that request
                // restarts the device. This call is the only difference from WarmReset.
                sysSetCleanRebootFlag();
                KernelIoControl(IOCTL_HAL_REBOOT, IntPtr.Zero, 0, IntPtr.Zero, 0, ref bytesReturned);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Utility Function to perform a Suspend to RAM/Sleep mode
        /// Added for PCY2758 support.
        /// </summary>
        public static void SuspendDevice()
        {
            try
            {
                // Calls the GWES power-off entry point with no arguments and gets no result back
                // to check.
                sysGwesPowerOffSystem();
            }
            catch (System.Exception)
            {
                throw;
            }

        }

        #region Enums Defination

        /// <summary>
        /// Key25 and Key56CALC share the value 0x0004, so a stored 4 cannot tell them apart, and
        /// ToString on that value may give either name.
        /// </summary>
        public enum KeyboardType
        {
            Key43	= 0x0001,	/*	old 43	key 	*/
            Key56	= 0x0002,	/*	old 56	key 	*/
            Key35	= 0x0003,	/*	old 35	key 	*/
            Key25	= 0x0004,	/*	old 25	key 	*/
            Key56CALC	= 0x0004,	/*	new 56	key 	*/
            Key36	= 0x0005,	/*	new 36	key 	*/
            Key29	= 0x000C	/*	new 29	key		*/
        }

        // define supported decoders
        public enum ScannerType
        {
            /// <summary>
            /// Unknown is -1, which keeps it apart from None (0), the value that stands for no
            /// imager.
            /// </summary>
            Unknown	= -1,
            /// <summary>
            /// No imager
            /// </summary>
            None				= 0,
            It4200				= 1,
            Se1200				= 2,
            Se1223				= 3,
            RfId				= 4,
            It4000				= 5,
            It4100				= 6,
            It4300				= 7,
            It5100				= 8,
            It5300				= 9,
            IS4813			= 10
        };

        #endregion

    }

}
