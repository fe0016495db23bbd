using System;
using System.Text;
using System.Runtime.InteropServices;

namespace MiveRix.Embedded.Hardware
{

    /// <summary>
    /// This class contains the mechanism of obtaining device handle that is used to invoke actual HW management functions
    /// </summary>
    public class Device
    {
        // Members

        /// <summary>
        /// Exposed Imager device object
        /// </summary>
        public Imager Imager;

        /// <summary>
        /// SystemParametersInfo action that returns the platform type name as a string.
        /// </summary>
        internal static int SPI_GETPLATFORMTYPE = 0x0101; // 257


        /// <summary>
        /// Is Current OS is Windows Mobile 6
        /// </summary>
        private bool IsWindowsMobile6;
        /// <summary>
        /// Platform enum to distinguish between difference Windows OS
        /// </summary>
        private enum Platform
        {
            D6000 = 0,
            IK8560 = 1,
            PocketPC = 2,
            WindowsCE = 3,
            Smartphone = 4,
            Unknown = 5
        }
        private enum SetupTypes
        {
            /// <summary>
            /// Original system default setup (deprecated)
            /// </summary>
            Default = 0,
            /// <summary>
            /// Currently connected and running setup
            /// </summary>
            Current = 1
        }
        /// <summary>
        /// Current Platform variable
        /// </summary>
        private Platform currentPlatform;

        #region DLL Import Declaration	

        [DllImport("Decoder.dll", EntryPoint = "decAimerOn", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int hhpdecAimerOn([In] bool Enable);

        [DllImport("Decoder.dll", EntryPoint = "decLightsOn", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int hhpdecLightsOn([In] bool Enable);

        [DllImport("coredll.dll", EntryPoint = "NLedSetDevice", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool NSetLed([In] uint nDeviceId, [In] ref NLED_SETTINGS_INFO pInput);

        /// <summary>
        /// LED colors
        /// </summary>
        public enum LedColor
        {
            Red = 1,
            Green = 2
        }
        public enum LedState
        {
            Off = 0,
            On = 1,
            Blink = 2
        }
        private struct NLED_SETTINGS_INFO
        {
            public UInt32 LedNum;		// i - led identifier
            public int OffOnBlink; 	// i - 0 => off, 1 => on, 2 => blink
            public int TotalCycleTime; 	// i - blink cycle, 0 => default
            public int OnTime; 		// i - on time, 0 => default
            public int OffTime; 		// i - off time, 0 => default
            public int MetaCycleOn; 	// i - blinks per meta cycle, 0 = continuous (same as LED_BLINK).
            public int MetaCycleOff;	// i - off time between meta cycles
        }


        /// <summary>
        /// SystemParametersInfo()
        /// </summary>
        [DllImport("coredll.dll", EntryPoint = "SystemParametersInfo", CharSet = CharSet.Unicode, SetLastError = true)]
        internal static extern bool SystemParametersInfo(
                                                                [In] int iAction,
                                                                [In] int iParam,
                                                                [Out] StringBuilder sParam,
                                                                [In]  int fWinIni);
        #endregion

        /// <summary>
        /// Only built on Windows CE; elsewhere Imager stays null and the platform keeps its default
        /// D6000 value 0.
        /// </summary>
        internal Device()
        {
            try
            {

                if (Environment.OSVersion.Platform == PlatformID.WinCE)
                {
                    Imager = new Imager();
                    // Added for if the system is Windows Mobile 6 then on late binding method will result in error
                    Version WM6 = new Version("5.2.0");
                    // Versions strictly above 5.2.0 count as Windows Mobile 6, so 5.2.0 itself
                    // does not.
                    if (WM6 < Environment.OSVersion.Version)
                    {
                        IsWindowsMobile6 = true;
                    }
                    else
                    {
                        IsWindowsMobile6 = false;
                    }
                    currentPlatform = CheckWinCEPlatform();
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Exposed API for turning on of device Vibrator on and off
        /// </summary>
        public void VibratorOn(bool State)
        {
            try
            {
                // Vibration is driven through the notification LED API; device index 2 is passed
                // to NLedSetDevice, with LedNum 0 selecting the output and all timings 0 for
                // defaults.
                NLED_SETTINGS_INFO LedSettings;
                LedSettings.LedNum = 0;  //NLED_SYSTEM_NOTIFICATION_LED_ID;
                LedSettings.OffOnBlink = (State) ? 1 : 0;
                LedSettings.TotalCycleTime = 0;
                LedSettings.OnTime = 0;
                LedSettings.OffTime = 0;
                LedSettings.MetaCycleOn = 0;
                LedSettings.MetaCycleOff = 0;

                NSetLed(2, ref LedSettings);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Exposed API for Turning Aimer on and off
        /// </summary>
        public void AimerOn(bool State)
        {
            try
            {
                // The decoder returns 0 on success; any other code is raised as an exception
                // carrying the code.
                int retVal = Device.hhpdecAimerOn(State);
                if (retVal != 0)
                {
                    throw new System.Exception("Error Invoking Decoder.decAimerOn : RC=" + retVal.ToString());
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Exposed API For Turning Illumination on and off
        /// </summary>
        public void IlluminationOn(bool State)
        {
            try
            {
                int retVal = Device.hhpdecLightsOn(State);
                if (retVal != 0)
                {
                    throw new System.Exception("Error Invoking Decoder.decLightsOn : RC=" + retVal.ToString());
                }
            }
            catch (System.Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// OffOnBlink takes the LedState values 0, 1 or 2. The NLedSetDevice result is ignored, so
        /// this always returns true unless an exception is thrown.
        /// </summary>
        public bool SetLED(LedColor nColor, int OffOnBlink)
        {
            try
            {
                NLED_SETTINGS_INFO LedSettings;
                LedSettings.LedNum = (uint)nColor;
                LedSettings.OffOnBlink = OffOnBlink;
                LedSettings.TotalCycleTime = 0;
                LedSettings.OnTime = 0;
                LedSettings.OffTime = 0;
                LedSettings.MetaCycleOn = 0;
                LedSettings.MetaCycleOff = 0;
                NSetLed(2, ref LedSettings);
            }
            catch (System.Exception)
            {
                throw;
            }
            return true;

        }

        /// <summary>
        /// Unrecognised or empty platform strings fall back to WindowsCE. Matching is
        /// case-sensitive, so "SmartPhone" must be spelled exactly.
        /// </summary>
        private static Platform CheckWinCEPlatform()
        {
            Platform currentPlatform = Platform.WindowsCE;
            StringBuilder rString = new StringBuilder(200);
            SystemParametersInfo(Device.SPI_GETPLATFORMTYPE, 200, rString, 0);
            switch (rString.ToString())
            {
                case "PocketPC":
                    currentPlatform = Platform.PocketPC;
                    break;
                case "SmartPhone":
                    currentPlatform = Platform.Smartphone;
                    break;
                case "IK8560":
                    currentPlatform = Platform.IK8560;
                    break;
                case "D6000":
                    currentPlatform = Platform.D6000;
                    break;
                case "WindowsCE":
                    currentPlatform = Platform.WindowsCE;
                    break;
                default:
                    break;
            }
            return currentPlatform;
        }

    }
}
