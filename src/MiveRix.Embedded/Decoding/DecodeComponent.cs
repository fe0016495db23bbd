using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using MiveRix.Embedded.Hardware;
using MiveRix.Embedded.Utility;
namespace MiveRix.Embedded.Decoding
{
    #region Class: DecodeComponent

    /// <summary>
    /// This class wraps DecodeAssembly so that all properties and methods can easily 
    /// accessed via the Visual Studio designer.
    /// </summary>
    public partial class DecodeComponent : Component
    {
        #region Constructors/Destructors

        public DecodeComponent()
        {

            /*
             * This constructor is used when the component is instantiated 
             * programmatically.
             * In this instance the component will need to be disposed manually
             */
            try
            {
                // On any platform other than WinCE, such as the desktop designer host,
                // oDecodeAssembly and oHotKey stay null. Members that reach the device therefore
                // need WinCE.
                if (Environment.OSVersion.Platform == PlatformID.WinCE)
                {
                    oDecodeAssembly = new DecodeAssembly();
                    // Every symbology is enabled at creation, so all barcodes decode until the
                    // caller disables some of them.
                    oDecodeAssembly.EnableSymbology(SymbologyConfigurator.Symbologies.All, true);
                    oDecodeAssembly.DecodeEvent += 
                        oDecodeAssembly_DecodeEvent;
                    oDecodeAssembly.MultiDecodeEvent +=
                        oDecodeAssembly_MultiDecodeEvent;

                    oHotKey = new Utility.HotKey();
                    oHotKey.HotKeyEvent +=
                        oHotKey_HotKeyEvent;
                }
            }
            catch (Exception)
            {
                // The bare throw; rethrows with the original stack trace, so callers see the
                // underlying exception unchanged.
                throw;
            }
        } // Constructor


        public DecodeComponent(System.ComponentModel.IContainer Container)
        {

            /*
             * This constructor is used to instantiate the component in WinCE. 
             * The ComponentModel container will take care of disposing the 
             * component via the dispose method.
             */
            try
            {
                if (Environment.OSVersion.Platform == PlatformID.WinCE)
                {
                    // Registering with the container lets the container's disposal call
                    // Dispose(true) on this component.
                    Container.Add(this);

                    oDecodeAssembly = new DecodeAssembly();
                    oDecodeAssembly.EnableSymbology(SymbologyConfigurator.Symbologies.All, true);
                    oDecodeAssembly.DecodeEvent +=
                        oDecodeAssembly_DecodeEvent;
                    oDecodeAssembly.MultiDecodeEvent +=
                        oDecodeAssembly_MultiDecodeEvent;

                    oHotKey = new Utility.HotKey();
                    oHotKey.HotKeyEvent +=
                        oHotKey_HotKeyEvent;
                }
            }
            catch (Exception)
            {
                throw;
            }
        } // Constructor


        ~DecodeComponent()
        {
            Dispose(false);
        } // Destructor

        #endregion // Constructors/Destructors


        #region Methods

        /// <summary>
        /// Device objects are released only on the Dispose(true) path. From the finalizer they may
        /// already have been collected, so nothing is touched there.
        /// Releases resources found in memory allocated for this class.
        /// </summary>
        /// <exclude/>
        protected override void Dispose(bool Disposing)
        {
            try
            {
                if (Environment.OSVersion.Platform == PlatformID.WinCE)
                {
                    if (Disposing == true)
                    {
                        oDecodeAssembly.Dispose();

                        // The current scan key is unregistered before the hot key object is
                        // disposed, since it cannot be used afterwards.
                        oHotKey.RegisterHotKey(((int)m_ScanKey), false);
                        oHotKey.Dispose();

                        base.Dispose(Disposing);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        } // Dispose

        private void oHotKey_HotKeyEvent(object sender, Utility.HotKey.HotKeyEventArgs e)
        {
            try
            {
                if (e.HotKeyState == Utility.HotKey.HotKeyStates.KeyDown)
                {
                    // A scan is already running
                    if (oDecodeAssembly.ScanInProgress)
                        return;

                    if (LEDsOnDecode)
                    {
                        oDecodeAssembly.Device.SetLED(Device.LedColor.Red, (int)Device.LedState.On);
                    }

                    // The aimer comes on first, and the delay blocks the thread delivering the key
                    // event before the scan starts. For example, 200 gives a 200 ms aim-only
                    // pause. A value of 0 or below skips this step entirely.
                    if (m_AimerDelay > 0)
                    {
                        oDecodeAssembly.Device.AimerOn(true);
                        Thread.Sleep(m_AimerDelay);
                    }

                    if (ScanKeyOperation == ScanKeyOptions.ScanBarcode)
                    {
                        oDecodeAssembly.ScanBarcode();
                    }
                    else
                    {
                        // Multi-scan receives its own timeout and the numeric scan key value.
                        oDecodeAssembly.ScanMultipleBarcodes(MultipleScanTimeout, (int)ScanKey);
                    }
                }
                else
                {
                    oDecodeAssembly.Device.AimerOn(false);

                    // The cancel call is chosen by ScanKeyOperation at release time, so change
                    // that property only while no scan is running.
                    if (ScanKeyOperation == ScanKeyOptions.ScanBarcode)
                    {
                        oDecodeAssembly.CancelScanBarcode();
                    }
                    else
                    {
                        oDecodeAssembly.CancelMultiDecode();
                    }

                    // Both LEDs are cleared on release, including the green one, which is never
                    // set here.
                    if (LEDsOnDecode)
                    {
                        oDecodeAssembly.Device.SetLED(Device.LedColor.Green, (int)Device.LedState.Off);
                        oDecodeAssembly.Device.SetLED(Device.LedColor.Red, (int)Device.LedState.Off);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        } // oHotKey_HotKeyEvent

        private void oDecodeAssembly_DecodeEvent(object sender, DecodeAssembly.DecodeEventArgs e)
        {
            try
            {
                SignalDecodeResult(e);
                OnDecodeEvent(e);

                // Only a read starts the next scan, so a cancel or a failed scan ends the run.
                if (m_ContinuousScan && (e.ResultCode == DecodeAssembly.ResultCodes.Success))
                {
                    oDecodeAssembly.ScanBarcode();
                }
            }
            catch (Exception)
            {
                throw;
            }
        } // oDecodeAssembly_DecodeEvent

        private void oDecodeAssembly_MultiDecodeEvent(object sender, DecodeAssembly.MultiDecodeEventArgs e)
        {
            try
            {
                SignalDecodeResult(e);
                OnMultiDecodeEvent(e);
            }
            catch (Exception)
            {
                throw;
            }
        } // oDecodeAssembly_MultiDecodeEvent

        /// <summary>
        /// A read turns the red LED off and the green one on; the success or failure beep plays
        /// unless the scan was cancelled.
        /// </summary>
        private void SignalDecodeResult(DecodeAssembly.DecodeEventArgs e)
        {
            try
            {
                bool success = (e.ResultCode == DecodeAssembly.ResultCodes.Success);
                if (m_LEDsOnDecode && success)
                {
                    oDecodeAssembly.Device.SetLED(Device.LedColor.Red, (int)Device.LedState.Off);
                    oDecodeAssembly.Device.SetLED(Device.LedColor.Green, (int)Device.LedState.On);
                }
                if (m_SoundOnDecode && (e.ResultCode != DecodeAssembly.ResultCodes.Cancelled))
                {
                    Play(success ? Sound.SoundTypes.Success : Sound.SoundTypes.Failure);
                }
            }
            catch (Exception)
            {
                throw;
            }
        } // SignalDecodeResult

        /// <summary>
        /// Configure the parameters for symbologies scanned by this instance of a DecodeComponent class.
        /// </summary>
        /// <param name="ExmFile">Path and filename referencing the symbology configuration file.</param>
        /// <exclude/>
        public void ConfigureFromExm(string ExmFile)
        {
            try
            {
                DecodeConfigurator objConfig = new DecodeConfigurator(ExmFile);
                // Both ExM sections are applied to the live decoder before the configurator is
                // released.
                objConfig.ApplySettings(ref oDecodeAssembly, ExmDecodeSection.Both);
                objConfig.Dispose();
                // This must run after ApplySettings, so the cached fields and the getters show the
                // values the file put on the device rather than the earlier ones.
                ReadExmSettingsFromDevice();
            }
            catch (Exception)
            {
                throw;
            }
        } // ConfigureFromExm

        private void DisplayPropertyRange(string l_PropertyName, string l_Min, string l_Max)
        {
            try
            {
                // Produces, for example, "LinearRange Range:\r\nMin: 1\r\nMax: 6".
                MessageBox.Show(l_PropertyName + " Range:\r\n" +
                                "Min: " + l_Min + "\r\n" +
                                "Max: " + l_Max,
                                "Check Constraints",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk,
                                MessageBoxDefaultButton.Button1);
            }
            catch (Exception)
            {
                throw;
            }
        } // DisplayPropertyRange

        /// <summary>
        /// Enables the specified symbology for decode operations performed by this DecodeComponent.
        /// </summary>
        /// <param name="Symbology">Identifies a barcode symbology.</param>
        /// <param name="State">Identifies whether to scan the specified symbology.</param>
        /// <exclude/>
        public void EnableSymbology(SymbologyConfigurator.Symbologies Symbology, bool State)
        {
            try
            {
                // Symbologies.All switches every symbology at once.
                oDecodeAssembly.EnableSymbology(Symbology, State);
            }
            catch (Exception)
            {
                throw;
            }
        } // EnableSymbology

        /// <summary>
        /// Plays a beep immediately.
        /// </summary>
        /// <exclude/>
        public void Play(Sound.SoundTypes Type)
        {
            try
            {
                oDecodeAssembly.Sound.Play(Type, true);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Configures the parameters for Optical Character Recognition.
        /// </summary>
        /// <param name="OcrFont">Identifies the OCR algorithm to use.</param>
        /// <param name="Pattern">
        /// The Template to use when the selected OCR Mode is OcrMode.Template.
        /// Use the wild card ? to match any ASCII character.  Use the wild card * to match any number of ASCII characters.  Characters prefixed by $ are literal parameters.
        /// Examples: “$12?4” - matches 1234, 1294, 12A4, 12C4, but not 134; “12?*” - match 1234, 1250, 12P1, but not 1294, 12C4 or 12A4.
        /// </param>
        /// <param name="GroupG">
        /// The start pattern to use when the selected OCR Mode is OcrMode.StartPattern.
        /// Use “^CT” to represent the Code Three start sequence (ASCII 126/94/68).
        /// Use the wild card ? to match any ASCII character.  Use the wild card * to match any number of ASCII characters.  Characters prefixed by $ are literal parameters.
        /// Examples: “$12?4” - matches 1234, 1294, 12A4, 12C4, but not 134;  “12?*” - match 1234, 1250, 12P1, but not 1294, 12C4 or 12A4.
        /// </param>
        /// <param name="GroupH">
        /// The stop pattern to use when the selected OCR Mode is OcrMode.StartPattern or OcrMode.StopPattern.
        /// Use the wild card ? to match any ASCII character.  Use the wild card * to match any number of ASCII characters.  Characters prefixed by $ are literal parameters.
        /// Examples: “$12?4” - matches 1234, 1294, 12A4, 12C4, but not 134; “12?*” - match 1234, 1250, 12P1, but not 1294, 12C4 or 12A4.
        /// </param>
        /// <param name="CheckChar">
        /// The user pattern to use when the selected OCR Mode is OcrMode.User.
        /// Use the wild card ? to match any ASCII character.  Use the wild card * to match any number of ASCII characters.  Characters prefixed by $ are literal parameters.
        /// Examples: “$12?4” - matches 1234, 1294, 12A4, 12C4, but not 134; “12?*” - match 1234, 1250, 12P1, but not 1294, 12C4 or 12A4.
        /// </param>
        /// <exclude/>
        public void SetOcr(SymbologyConfigurator.OCRFonts OcrFont,
             string Pattern, string GroupG, string GroupH, string CheckChar)
        {
            try
            {
                oDecodeAssembly.SetOcr( OcrFont,Pattern, GroupG, GroupH, CheckChar);
            }
            catch (Exception)
            {
                throw;
            }
        } 

        /// <summary>
        /// Retrieves the configured settings for Optical Character Recognition.
        /// </summary>
        /// <param name="OcrFont">Identifies the current algorithm for OCR.</param>
        /// <param name="Pattern">Identifies the template associated with the current OCR mode.</param>
        /// <param name="GroupG">Identifies the start pattern associated with the current OCR mode.</param>
        /// <param name="GroupH">Tdentifies the stop pattern associated with the current OCR mode.</param>
        /// <param name="CheckChar">Identifies the user pattern associated with the current OCR mode.</param>
        /// <exclude/>
        public void GetOcr(ref SymbologyConfigurator.OCRFonts OcrFont,
             ref string Pattern, ref string GroupG, ref string GroupH, ref string CheckChar)
        {
            try
            {
                oDecodeAssembly.GetOcr( ref OcrFont,ref Pattern, ref GroupG, ref GroupH, ref CheckChar);
            }
            catch (Exception)
            {
                throw;
            }
        } 



        /// <summary>
        /// Only these five values live on the device. AimerDelay, LEDsOnDecode, SoundOnDecode and
        /// the scan-key settings exist only in this component and are not refreshed.
        /// </summary>
        private void ReadExmSettingsFromDevice()
        {
            m_DecodeMode = oDecodeAssembly.DecodeMode;
            m_LinearRange = oDecodeAssembly.LinearRange;
            m_PrintWeight = oDecodeAssembly.PrintWeight;
            m_ScanningLightsMode = oDecodeAssembly.ScanningLightsMode;
            m_ScanTimeout = oDecodeAssembly.ScanTimeout;
        } // ReadExmSettingsFromDevice

        #endregion // Methods


        #region EventHandler

        /// <exclude/>
        public delegate void DecodeEventHandler(object sender, DecodeAssembly.DecodeEventArgs e);
        /// <summary>
        /// Raised at the completion of a decode operation.
        /// </summary>
        [System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Occurs at the completion of a decode operation.")]
        public event DecodeEventHandler DecodeEvent;
        /// <summary>
        /// Raised at the completion of a decode operation.
        /// </summary>
        [System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Occurs at the completion of a decode operation.")]
        protected virtual void OnDecodeEvent(DecodeAssembly.DecodeEventArgs e)
        {
            // The event is raised with this component as sender rather than the decoder.
            DecodeEvent(this, e);
        } // OnDecodeEvent


        /// <exclude/>
        public delegate void MultipleDecodeEventHandler(object sender, DecodeAssembly.MultiDecodeEventArgs e);
        /// <summary>
        /// Raised at the completion of a ScanMultipleBarcodes operation.
        /// </summary>
        [System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Occurs at the completion of a ScanMultipleBarcodes operation.")]
        public event MultipleDecodeEventHandler MultiDecodeEvent;
        /// <summary>
        /// Raised at the completion of a ScanMultipleBarcodes operation.
        /// </summary>
        [System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Occurs at the completion of a ScanMultipleBarcodes operation.")]
        protected virtual void OnMultiDecodeEvent(DecodeAssembly.MultiDecodeEventArgs e)
        {
            MultiDecodeEvent(this, e);
        } // OnMultiDecodeEvent

        #endregion // Eventhandler


        #region Members

        /// <summary>
        /// These numbers are cast to int for RegisterHotKey and for multi-scan, so they must stay
        /// as they are.
        /// </summary>
        public enum ScanKeys
        {
            Scan = 42,
            Enter = 13
        } // ScanKeys

        public enum ScanKeyOptions
        {
            ScanBarcode = 0,
            ScanMultipleBarcodes = 1
        } // ScanKeyOptions

        private DecodeAssembly oDecodeAssembly = null;
        private Utility.HotKey oHotKey = null;

        #endregion // Members


        #region Members W/ Properties

        private int m_AimerDelay = 500;
        private bool m_ContinuousScan = false;
        /// <summary>
        /// There is no initializer, so this holds the enum's zero value until it is set or read
        /// back from an ExM file.
        /// </summary>
        private DecodeAssembly.DecodeModes m_DecodeMode;
        private object oDisplayControl = null;
        private bool m_LEDsOnDecode = true;
        /// <summary>
        /// These defaults sit inside the design-time ranges and are replaced by the device values
        /// after ConfigureFromExm.
        /// </summary>
        private int m_LinearRange = 3;
        private int m_PrintWeight = 4;
        private ScanKeys m_ScanKey = ScanKeys.Scan;
        private DecodeAssembly.ScanningLightsModes m_ScanningLightsMode =
            DecodeAssembly.ScanningLightsModes.AimerAndIllumination;
        private int m_ScanTimeout = 5000;
        private bool m_SoundOnDecode = true;
        private int m_MultipleScanTimeout = 5000;
        /// <summary>
        /// This defaults to ScanBarcode (0), single-barcode mode.
        /// </summary>
        private ScanKeyOptions m_ScanKeyOperation; 

        #endregion // Members w/ Properties


        #region Properties

        /// <summary>
        /// The designer writes this property to the form only when it differs from 500 ms. Changing
        /// the DefaultValue without changing the runtime default makes the designer drop or emit
        /// values wrongly.
        /// </summary>
        [System.ComponentModel.Category("Decode"),
        System.ComponentModel.DefaultValue(typeof(int), "500"),
        System.ComponentModel.Description("The amount of time (ms) to enable the aimer before scanning."),
        System.ComponentModel.Browsable(true)]
        public int AimerDelay
        {
            set
            {
                // If design mode check for valid range otherwise assign value
                if ((this.Site != null) && (this.Site.DesignMode))
                {
                    // Rejecting int.MaxValue makes the largest accepted value int.MaxValue - 1 =
                    // 2147483646, which matches the message.
                    if ((value < 0) || (value >= int.MaxValue))
                    {
                        DisplayPropertyRange("AimerDelay", "0", (int.MaxValue - 1).ToString());
                        return;
                    }
                }
                m_AimerDelay = value;
            }

            get
            {
                return (m_AimerDelay);
            }

        } // AimerDelay

        /// <summary>
        /// Defaults to false in the designer, so only a true value is serialized into the form
        /// code.
        /// </summary>
        [System.ComponentModel.Category("Decode"),
        System.ComponentModel.DefaultValue(typeof(bool), "false"),
        System.ComponentModel.Description("Perform successive scan operations?"),
        System.ComponentModel.Browsable(true)]
        public bool ContinuousScan
        {
            set
            {
                m_ContinuousScan = value;
            }

            get
            {
                return (m_ContinuousScan);
            }
        } // ContinuousScan

        /// <summary>
        /// There is no DefaultValue attribute, so the designer always serializes whatever value the
        /// property grid shows for the DecodeMode enum.
        /// </summary>
        [System.ComponentModel.Category("Decode"),
        System.ComponentModel.Description("Decode operation modes."),
        System.ComponentModel.Browsable(true)]
        public DecodeAssembly.DecodeModes DecodeMode
        {
            set
            {
                // The field is updated even at design time so the designer can persist it.
                m_DecodeMode = value;

                // If design mode return, otherwise assign value
                if ((this.Site != null) && (this.Site.DesignMode))
                    return;

                // The device is set only when the engine is not a laser. On a laser engine the
                // property changes but the decoder keeps its mode.
                if (oDecodeAssembly.Device.Imager.EngineType !=
                    Imager.EngineTypes.Laser)
                {
                    oDecodeAssembly.DecodeMode = m_DecodeMode;
                }
            }

            get
            {
                return (m_DecodeMode);
            }

        } // DecodeMode

        /// <summary>
        /// Identifies the DisplayControl associated with the LinearView property.
        /// </summary>
        public object DisplayControl
        {
            set
            {
                oDisplayControl = value;
            }
        } // DisplayControl

        /// <summary>
        /// The default is true, so turning the LEDs off is the value that gets serialized. The
        /// description ties the red LED to scanning and the green LED to success.
        /// </summary>
        [System.ComponentModel.Category("Decode"),
        System.ComponentModel.DefaultValue(typeof(bool), "true"),
        System.ComponentModel.Description("Automatically illuminate the LEDs during a scan operation?  The right LED will be red while scanning.  The left LED will be green following a successful scan."),
        System.ComponentModel.Browsable(true)]
        public bool LEDsOnDecode
        {
            set
            {
                m_LEDsOnDecode = value;
            }

            get
            {
                return (m_LEDsOnDecode);
            }
        } // LEDsOnDecode

        /// <summary>
        /// The designer default is 3. The description ties this value to ALD mode, so it matters
        /// only when DecodeMode selects that mode.
        /// </summary>
        [System.ComponentModel.Category("Decode"),
        System.ComponentModel.DefaultValue(typeof(int), "3"),
        System.ComponentModel.Description("The linear range when ALD mode is enabled."),
        System.ComponentModel.Browsable(true)]
        public int LinearRange
        {
            set
            {
                // If design mode check for valid range and keep the value, otherwise assign value
                if ((this.Site != null) && (this.Site.DesignMode == true))
                {
                    // The design-time range is 1 to 6 inclusive; at run time the value goes to
                    // the device unchecked.
                    if ((value < 1) || (value > 6))
                    {
                        DisplayPropertyRange("LinearRange", "1", "6");
                        return;
                    }
                    m_LinearRange = value;
                    return;
                }

                // On a laser engine the whole assignment is skipped and both the field and the
                // device keep their old value.
                if (oDecodeAssembly.Device.Imager.EngineType !=
                    Imager.EngineTypes.Laser)
                {
                    m_LinearRange = value;
                    oDecodeAssembly.LinearRange = m_LinearRange;
                }
            }

            get
            {
                return (m_LinearRange);
            }

        } // LinearRange

        /// <summary>
        /// The valid scale per the description is 1 (light) to 7 (dark), with 4 as the designer
        /// default.
        /// </summary>
        [System.ComponentModel.Category("Decode"),
        System.ComponentModel.DefaultValue(typeof(int), "4"),
        System.ComponentModel.Description("Identifies the quality of the printed barcode (1 - Light, 7 - Dark)."),
        System.ComponentModel.Browsable(true)]
        public int PrintWeight
        {
            set
            {
                // If design mode check for valid range and keep the value, otherwise assign value
                if ((this.Site != null) && (this.Site.DesignMode))
                {
                    // The design-time range is 1 to 7 inclusive; at run time the value goes to
                    // the device unchecked.
                    if ((value < 1) || (value > 7))
                    {
                        DisplayPropertyRange("PrintWeight", "1", "7");
                        return;
                    }
                    m_PrintWeight = value;
                    return;
                }

                if (oDecodeAssembly.Device.Imager.EngineType != Imager.EngineTypes.Laser)
                {
                    m_PrintWeight = value;
                    oDecodeAssembly.PrintWeight = m_PrintWeight;
                }
            }

            get
            {
                return (m_PrintWeight);
            }

        } // PrintWeight

        /// <summary>
        /// There is no DefaultValue, so the selected ScanKeys value is always written by the
        /// designer.
        /// </summary>
        [System.ComponentModel.Category("Decode"),
        System.ComponentModel.Description("The key used to invoke a scan operation."),
        System.ComponentModel.Browsable(true)]
        public ScanKeys ScanKey
        {
            set
            {
                // At run time the key registered so far is released, so only the new key scans.
                if ((this.Site == null) || !this.Site.DesignMode)
                    oHotKey.RegisterHotKey(((int)m_ScanKey), false);

                m_ScanKey = value;

                // If design mode return, otherwise assign value
                if ((this.Site != null) && (this.Site.DesignMode))
                    return;

                // The key is registered only at run time. Dispose unregisters whatever m_ScanKey
                // holds at that point.
                oHotKey.RegisterHotKey(((int)m_ScanKey), true);
            }

            get
            {
                return (m_ScanKey);
            }
        } // ScanKey

        /// <summary>
        /// There is no DefaultValue attribute, so the value is always serialized. DecodeAssembly
        /// exposes a property of the same type and name.
        /// </summary>
        [System.ComponentModel.Category("Decode"),
        System.ComponentModel.Description("The aimer and illumination lights mode for scanning."),
        System.ComponentModel.Browsable(true)]
        public DecodeAssembly.ScanningLightsModes ScanningLightsMode
        {
            set
            {

                // If design mode keep the value and return, otherwise assign value
                if ((this.Site != null) && (this.Site.DesignMode))
                {
                    m_ScanningLightsMode = value;
                    return;
                }

                // On a laser engine the value is neither stored nor sent.
                if (oDecodeAssembly.Device.Imager.EngineType != Imager.EngineTypes.Laser)
                {
                    m_ScanningLightsMode = value;
                    oDecodeAssembly.ScanningLightsMode = m_ScanningLightsMode;
                }
            }

            get
            {
                return (m_ScanningLightsMode);
            }
        } // ScanningLightsMode

        /// <summary>
        /// Milliseconds; the default of 5000 is 5 seconds per single decode operation. This is
        /// separate from MultipleScanTimeout, which has its own default of 5000.
        /// </summary>
        [System.ComponentModel.Category("Decode"),
        System.ComponentModel.DefaultValue(typeof(int), "5000"),
        System.ComponentModel.Description("The maximum time (ms) allowed for a decode attempt during a single operation."),
        System.ComponentModel.Browsable(true)]
        public int ScanTimeout
        {
            set
            {
                // If design mode check for valid range otherwise assign value
                if ((this.Site != null) && (this.Site.DesignMode))
                {
                    // The design-time range is 1 to 2147483646. At run time the value is stored
                    // and sent to the decoder without checks.
                    if ((value < 1) || (value >= int.MaxValue))
                    {
                        DisplayPropertyRange("ScanTimeout", "1", (int.MaxValue - 1).ToString());
                        return;
                    }
                }
                m_ScanTimeout = value;

                // If design mode return, otherwise assign value
                if ((this.Site != null) && (this.Site.DesignMode))
                    return;

                oDecodeAssembly.ScanTimeout = m_ScanTimeout;
            }

            get
            {
                return (m_ScanTimeout);
            }

        } // ScanTimeout

        /// <summary>
        /// The default is true, so only disabling the sound is serialized.
        /// </summary>
        [System.ComponentModel.Category("Decode"),
        System.ComponentModel.DefaultValue(typeof(bool), "true"),
        System.ComponentModel.Description("Automatically play a sound to acknowledge a completed scan operation."),
        System.ComponentModel.Browsable(true)]
        public bool SoundOnDecode
        {
            set
            {
                m_SoundOnDecode = value;
            }

            get
            {
                return (m_SoundOnDecode);
            }
        } // SoundOnDecode

        /// <summary>
        /// Milliseconds, applied per attempt within ScanMultipleBarcodes. 5000 equals the
        /// ScanTimeout default, but the two are set independently.
        /// </summary>
        [System.ComponentModel.Category("Decode"),
        System.ComponentModel.DefaultValue(typeof(int), "5000"),
        System.ComponentModel.Description("The time (ms) allowed for a decode attempt during a ScanMultipleBarcodes operation."),
        System.ComponentModel.Browsable(true)]
        public int MultipleScanTimeout
        {
            set
            {
                // The value is stored without checks and read only on key-down in multi-scan mode.
                m_MultipleScanTimeout = value;
            }

            get
            {
                return (m_MultipleScanTimeout);
            }
        } // MultipleScanTimeout

        /// <summary>
        /// There is no DefaultValue, so the ScanKeyOperation value is always serialized. It pairs
        /// with ScanKey above.
        /// </summary>
        [System.ComponentModel.Category("Decode"),
        System.ComponentModel.Description("The operation associated with the ScanKey."),
        System.ComponentModel.Browsable(true)]
        public ScanKeyOptions ScanKeyOperation
        {
            set
            {
                m_ScanKeyOperation = value;
            }

            get
            {
                return (m_ScanKeyOperation);
            }
        } // ScanKeyOperation

        #endregion Properties
    } // CLASS END
    #endregion Class: DecodeComponent

    #region SymbologyConfigurator
    /// <summary>
    /// Class for configuring a single symbology.  Use this class to disable/enable a symbology,
    /// set the min and max data length for a symbology, and save the required settings.
    /// </summary>
    /// <example>
    /// This example demonstrates how to create an instance of this class to work with Code 128.  The 
    /// min and max data length for Code 128 is set to 50 and 53, respectively. 
    /// <code>
    /// SymbologyConfigurator objCfg = new SymbologyConfigurator(
    /// 	SymbologyConfigurator.Symbologies.Code128);
    /// objCfg.MinLength = 50;
    /// objCfg.MaxLength = 53;
    /// objCfg.WriteConfig();
    /// objCfg.Dispose();
    /// objCfg = null;
    /// </code>
    /// </example>
    public class SymbologyConfigurator : System.IDisposable
    {
        #region Constructor/Destructor
        /// <summary>
        /// Initializes a new instance of the SymbologyConfigurator class for the specified symbology.
        /// </summary>
        /// <param name="Symbology">The symbology identifier - See SymbologyConfigurator.Symbologies</param>
        public SymbologyConfigurator(SymbologyConfigurator.Symbologies Symbology)
        {
            try
            {
                m_Symbology = Symbology;
                // Only symbologies listed here accept MinLength and MaxLength. Everything else
                // falls to Flags-only, including EAN, UPC, OCR, the postal codes and All. A
                // symbology added to the enum that supports lengths must also be added here, or
                // the length setters will report UnSupported.
                switch (Symbology)
                {
                    case Symbologies.Aztec:
                    case Symbologies.CodaBar:
                    case Symbologies.Code11:
                    case Symbologies.Code128:
                    case Symbologies.Code39:
                    case Symbologies.Code49:
                    case Symbologies.Code93:
                    case Symbologies.Composite:
                    case Symbologies.DataMatrix:
                    case Symbologies.Int25:
                    case Symbologies.MaxiCode:
                    case Symbologies.MicroPDF:
                    case Symbologies.PDF417:
                    case Symbologies.QR:
                    case Symbologies.RSS:
                    case Symbologies.IATA25:
                    case Symbologies.CodaBlock:
                    case Symbologies.MSI:
                    case Symbologies.Strt25:
                    case Symbologies.Matrix25:
                    case Symbologies.Plessey:
                    case Symbologies.ChinaPost:
                    case Symbologies.KoreaPost:
                    case Symbologies.TelePen:
                    case Symbologies.Code16K:
                    case Symbologies.PosiCode:
                    case Symbologies.GS1_128:
                    case Symbologies.HanXin:
                    case SymbologyConfigurator.Symbologies.GridMatrix:
                        m_SymbologyConfigurationType = ConfigurationTypes.FlagsRange;
                        break;
                    default:
                        m_SymbologyConfigurationType = ConfigurationTypes.Flags;
                        break;
                }

                if (m_SymbologyConfigurationType == ConfigurationTypes.Flags)
                {
                    // Flags-only symbologies send the size of FlagsSettings (12 bytes: three
                    // 4-byte fields) rather than FlagsRangeSettings (20 bytes), even though the
                    // buffer passed is always the larger struct. This works only because
                    // FlagsSettings has exactly the same first three fields, so keep both layouts
                    // in step.
                    oFlagsRange.Size = Marshal.SizeOf(typeof(FlagsSettings));
                }
                else
                {
                    oFlagsRange.Size = Marshal.SizeOf(typeof(FlagsRangeSettings));
                }
                // A new instance starts from the Default setup, not the user settings. Call
                // ReadConfig to start from the user settings instead. The result code goes through
                // DecodeAssembly.LastDecodeResult rather than being returned.
                DecodeAssembly.LastDecodeResult(
                    hhpdecReadSymbologyConfig(
                        DecodeAssembly.SetupTypes.Default,
                        Symbology,
                        ref this.oFlagsRange));
            }
            catch (Exception)
            {
                throw;
            }
        } // Public Constructor

        public void Dispose()
        {
            try
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
            catch (Exception)
            {
                throw;
            }
        } // Public Destructor

        ~SymbologyConfigurator()
        {
            Dispose(false);
        } // Alternate Destructor

        #endregion // Constructor/Destructor

        #region Methods
        /// <summary>
        /// The Destructor for this class
        /// </summary>
        /// <param name="Disposing">
        /// If true, then this Dispoe call came from Dispose method.
        /// If false, then this Dispoe call came from the Destructor.
        /// </param>
        protected virtual void Dispose(bool Disposing)
        {
            // This object keeps no native handle. Each call passes the symbology and the struct,
            // so there is nothing to release.
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        } // Dispose(bool)

        public virtual void GetMinMaxLengthLimits(ref int Min, ref int Max)
        {
            try
            {
                /*
                 * Read MinMaxRange settings from the device
                 * and save in declared variable
                 */
                DecodeAssembly.LastDecodeResult(
                        hhpdecReadSymbologyMinMaxRange(
                        this.m_Symbology,
                        ref Min,
                        ref Max));
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Read the current configuration for the specified symbology.
        /// </summary>
        /// <param name="SetupType">Indicates whether to read from the default or user settings.  
        /// If there are no user settings found, the device will create user settings based on the default settings.
        /// The user settings will be available for all symbology objects. SetupType enumeration values can be bitwise OR'ed.</param>
        public void ReadConfig(DecodeAssembly.SetupTypes SetupType)
        {
            try
            {
                // This replaces the held flags and lengths with the selected setup's, so unsaved
                // changes made through the properties are lost.
                DecodeAssembly.LastDecodeResult(
                    hhpdecReadSymbologyConfig(
                        SetupType,
                        this.m_Symbology,
                        ref this.oFlagsRange));
            }
            catch (Exception)
            {
                throw;
            }
        } // ReadConfig(SetupTypes)



        /// <summary>
        /// Configuration settings will be set to factory default.  
        /// To save to device geting this info, call WriteConfig.
        /// </summary>
        public void SetToDefaults()
        {
            try
            {
                // Only the symbology is passed, so the values held in this object are not changed
                // by this call.
                DecodeAssembly.LastDecodeResult(
                    hhpdecSetSymbologyDefaults(this.m_Symbology));
            }
            catch (Exception)
            {
                throw;
            }
        } // SetToDefaults


        /// <summary>
        /// Write the current configuration to the device.
        /// </summary>
        public void WriteConfig()
        {
            try
            {
                // The held struct is written as is: Size decides whether lengths are included, and
                // Mask selects which fields are applied.
                DecodeAssembly.LastDecodeResult(
                    hhpdecWriteSymbologyConfig(
                        this.m_Symbology,
                        ref this.oFlagsRange));
            }
            catch (Exception)
            {
                throw;
            }
        } // WriteConfig
        #endregion // Methods

        #region Properties
        /// <summary>
        /// Gets or sets the symbology flags.
        /// </summary>
        public SymbologyFlags Flags
        {
            get
            {
                return (this.oFlagsRange.Flags);
            }
            set
            {
                this.oFlagsRange.Flags = value;
            }
        } // Flags

        /// <summary>
        /// Gets or sets the bit mask to use when writing and reading the flags, minimum and maximum data lengths to and from the device.
        /// </summary>
        public BitMasks Mask
        {
            get
            {
                return (this.oFlagsRange.Mask);
            }
            set
            {
                this.oFlagsRange.Mask = value;
            }
        } // Mask


        /// <summary>
        /// Gets or sets the maximum data packet length allowed for a symbol to be decoded for this symbology.
        /// </summary>
        public int MaxLength
        {
            get
            {
                return (this.oFlagsRange.MaxLength);
            }
            set
            {
                // On a Flags-only symbology the held value is left unchanged and UnSupported is
                // reported instead. The getter then keeps returning whatever is held, which starts
                // at -1 from the struct constructor.
                if (m_SymbologyConfigurationType == ConfigurationTypes.FlagsRange)
                {
                    this.oFlagsRange.MaxLength = value;
                }
                else
                {
                    DecodeAssembly.LastDecodeResult(
                            DecodeAssembly.ResultCodes.UnSupported);
                }
            }
        } // MaxLength

        /// <summary>
        /// Gets or sets the minimum data packet length required of a symbol to decode this symbology.
        /// </summary>
        public int MinLength
        {
            get
            {
                return (this.oFlagsRange.MinLength);
            }
            set
            {
                // Same rule as MaxLength: only FlagsRange symbologies store the value, and the
                // others report UnSupported.
                if (m_SymbologyConfigurationType == ConfigurationTypes.FlagsRange)
                {
                    this.oFlagsRange.MinLength = value;
                }
                else
                {
                    DecodeAssembly.LastDecodeResult(
                            DecodeAssembly.ResultCodes.UnSupported);
                }
            }
        } // MinLength

        /// <summary>
        /// Gets the symbology to configure
        /// </summary>
        public Symbologies Symbology
        {
            get
            {
                return (this.m_Symbology);
            }
        } // Symbology

        /// <summary>
        /// Gets the type of configuration - Flags or FlagsRange.
        /// </summary>
        public ConfigurationTypes SymbologyConfigurationType
        {
            get
            {
                return (this.m_SymbologyConfigurationType);
            }
        } // SymbologyConfigurationType

        #endregion Properties

        #region Imported Functions
        #region Decoder.dll
        /// <summary>
        /// SetLastError makes Marshal.GetLastWin32Error meaningful after the call. No strings cross
        /// this boundary, so CharSet has no effect.
        /// </summary>
        [DllImport("Decoder.dll", EntryPoint = "decReadSymbologyConfig", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern DecodeAssembly.ResultCodes hhpdecReadSymbologyConfig(
            [In] DecodeAssembly.SetupTypes SetupType,
            [In] Symbologies Sym,
            [In, Out] ref FlagsRangeSettings FlagsRange);

        [DllImport("Decoder.dll", EntryPoint = "decReadSymbologyMinMaxRange", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern DecodeAssembly.ResultCodes hhpdecReadSymbologyMinMaxRange(
           [In] SymbologyConfigurator.Symbologies Sym,
           [In, Out] ref Int32 Min,
           [In, Out] ref Int32 Max);

        /// <summary>
        /// This is internal rather than private, so other classes in the assembly can reset a
        /// symbology without an instance.
        /// </summary>
        [DllImport("Decoder.dll", EntryPoint = "decSetSymbologyDefaults", CharSet = CharSet.Unicode, SetLastError = true)]
        internal static extern DecodeAssembly.ResultCodes hhpdecSetSymbologyDefaults(
            [In] Symbologies Sym);

        [DllImport("Decoder.dll", EntryPoint = "decWriteSymbologyConfig", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern DecodeAssembly.ResultCodes hhpdecWriteSymbologyConfig(
            [In] Symbologies Sym,
            [In, Out] ref FlagsRangeSettings FlagsRange);
        #endregion Decoder.dll

        #endregion Imported Functions

        #region Structures used when communicating with Decoder.dll
        /// <summary>
        /// Sequential layout of three 4-byte values gives a size of 12. This struct is only ever
        /// used for its size; the data itself always travels in FlagsRangeSettings.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        struct FlagsSettings
        {
            /// <summary>
            /// The size of the config structure including this value.
            /// </summary>
            public Int32 Size;

            /// <summary>
            /// Indicates which of the data members to read from or write to the device 
            /// </summary>
            public BitMasks Mask;

            /// <summary>
            /// User or Default settings for this symbology
            /// </summary>
            public SymbologyFlags Flags;

            // Constructor
            public FlagsSettings(
                short l_Required)
            {
                // The argument is not used; it exists only because a struct cannot declare a
                // parameterless constructor.
                this.Size = Marshal.SizeOf(typeof(FlagsSettings));
                this.Mask = BitMasks.All;
                this.Flags = SymbologyFlags.Enable;
            } // FlagsSettings (Constructor)
        } // FlagsSettings

        /// <summary>
        /// Field order and types are the native layout, and Size, Mask, Flags, MinLength, MaxLength
        /// are five 4-byte values, so Size is 20. The first three fields must stay identical to
        /// FlagsSettings, because the Flags-only path sends this struct with the smaller Size.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        struct FlagsRangeSettings
        {
            /// <summary>
            /// The size of the config structure including this value.
            /// </summary>
            public Int32 Size;

            /// <summary>
            /// Indicates which of the data members to read from or write to the device 
            /// </summary>
            public BitMasks Mask;

            /// <summary>
            /// User or Default settings for this symbology
            /// </summary>
            public SymbologyFlags Flags;

            /// <summary>
            /// Min Length for decoded data msg
            /// </summary>
            public Int32 MinLength;

            /// <summary>
            /// Max Length for decoded data msg
            /// </summary>
            public Int32 MaxLength;

            // Constructor
            public FlagsRangeSettings(
                short l_Required)
            {
                // The argument is not used. A length of -1 marks a length that has not been read
                // or set.
                this.Size = Marshal.SizeOf(typeof(FlagsRangeSettings));
                this.Mask = BitMasks.All;
                this.Flags = SymbologyFlags.Enable;
                this.MinLength = -1;
                this.MaxLength = -1;
            } // FlagsRangeSettings (Constructor)
        } // FlagsRangeSettings
        #endregion Structures used when communicating with Decoder.dll

        #region Member Variables
        /// <summary>
        /// A struct cannot have a parameterless constructor, so the dummy argument is needed to get
        /// Mask = All, Flags = Enable and both lengths set to -1 instead of all zeros. The
        /// constructor then overwrites Size and reads the defaults.
        /// </summary>
        private FlagsRangeSettings oFlagsRange = new FlagsRangeSettings(0);
        /// <summary>
        /// The symbology and configuration type are fixed in the constructor, so the size choice
        /// made there holds for the life of the object.
        /// </summary>
        private readonly Symbologies m_Symbology;
        private readonly ConfigurationTypes m_SymbologyConfigurationType;
        #endregion Member Variables
        #region Enums
        /// <summary>
        /// Indicates which values of a structure to read from or write to the device
        /// </summary>
        public enum BitMasks
        {
            /// <summary>
            /// Use this bit mask to read or set the Flags.
            /// </summary>
            Flags = 1,
            /// <summary>
            /// Use this bit mask to read or set the minimum data length setting.
            /// </summary>
            MinLength = 2,
            /// <summary>
            /// Use this bit mask to read or set the maximum data length setting.
            /// </summary>
            MaxLength = 4,
            /// <summary>
            /// This bit mask may be used to read from or write to all settings.
            /// </summary>
            All = 7
        }

        /// <summary>
        /// Symbology flags contained in the Flags field
        /// </summary>
        public enum SymbologyFlags
        {
            /// <summary>
            /// This flag enables decoding for this symbology.
            /// </summary>
            Enable = (1 << 0),
            /// <summary>
            /// This flag enables checking a check digit for this symbology.
            /// </summary>
            CheckEnable = (1 << 1),
            /// <summary>
            /// This flag specifies whether to include the check character in scanned data for this symbology
            /// </summary>
            CheckTransmit = (1 << 2),
            /// <summary>
            /// This flag specifies whether to include the start/stop characters in scanned data for this symbology. 
            /// </summary>
            StartStopTransmit = (1 << 3),
            /// <summary>
            /// This flag specifies whether to include the number system character in scanned data for this symbology.
            /// </summary>
            NumSysTransmit = (1 << 6),
            /// <summary>
            /// This flag enables append mode.
            /// </summary>
            EnableAppendMode = (1 << 4),
            /// <summary>
            /// This flag enables full ASCII decoding for this symbology.
            /// </summary>
            EnableFullAscii = (1 << 5),
            /// <summary>
            /// This flag enables UPC far mode.
            /// </summary>
            UPCFar = (1 << 17),
            /// <summary>
            /// This flag enables Code 128 far mode.
            /// </summary>
            Code128Far = (1 << 18),
            /// <summary>
            /// This flag enables 2 digit addenda for this symbology.
            /// </summary>
            Addenda2Digit = (1 << 7),
            /// <summary>
            /// This flag enables 5 digit addenda for this symbology.
            /// </summary>
            Addenda5Digit = (1 << 8),
            /// <summary>
            /// This flag requires an addenda for this symbology.
            /// </summary>
            AddendaRequired = (1 << 9),
            /// <summary>
            /// This flag enables addenda separator for this symbology.
            /// </summary>
            AddendaSeparator = (1 << 10),
            /// <summary>
            /// This flag specifies whether UPC-E should be expanded.
            /// </summary>
            ExpandedUpcE = (1 << 11),
            /// <summary>
            /// This flag enables composite UPC.
            /// </summary>
            CompositeUpc = (1 << 13),
            /// <summary>
            /// This flag enables PosiCode limited 1.
            /// </summary>
            PosiCodeLimited1 = (1 << 27),
            /// <summary>
            /// This flag enables PosiCode limited 2.
            /// </summary>
            PosiCodeLimited2 = (1 << 28),

            /// <summary>
            /// This flag enables Australian Post bar width.
            /// </summary>
            AustralianBarWidth = (1 << 16),
            /// <summary>
            /// This flag enables Aztec runes.
            /// </summary>
            AztecRunEnable = (1 << 14),
            /// <summary>
            /// This flag enables CodaBar concatenation.
            /// </summary>
            CodaBarConcatenate = (1 << 29),
            /// <summary>
            /// This flag enables old style TelePen.
            /// </summary>
            TelePenOldStyle = (1 << 26),
            /// <summary>
            /// This flag enables RSE.
            /// </summary>
            RseEnable = (1 << 23),
            /// <summary>
            /// This flag enables RSL.
            /// </summary>
            RslEnable = (1 << 24),
            /// <summary>
            /// This flag enables RSS.
            /// </summary>
            RssEnable = (1 << 25),
        } // SymbologyFlags Enum

        /// <summary>
        /// This emum is used to indicate whether the symbology configration uses Flags only or if it uses FlagsRange.
        /// </summary>
        public enum ConfigurationTypes
        {
            /// <summary>
            /// Configuration uses Flags only.
            /// </summary>
            Flags,

            /// <summary>
            /// Configuration uses Flags, MinLen and MaxLen.
            /// </summary>
            FlagsRange
        } // ConfigurationTypes Enum

        /// <summary>
        /// Symbology identifiers
        /// </summary>
        public enum Symbologies
        {
            /// <summary>
            /// Identify Aztec symbology
            /// </summary>
            Aztec = 0,

            /// <summary>
            /// Identify CodaBar symbology
            /// </summary>
            CodaBar = 1,

            /// <summary>
            /// Identify Code 11 symbology
            /// </summary>
            Code11 = 2,

            /// <summary>
            /// Identify Code 128 symbology
            /// </summary>
            Code128 = 3,

            /// <summary>
            /// Identify Code 39 symbology
            /// </summary>
            Code39 = 4,

            /// <summary>
            /// Identify Code 49 symbology
            /// </summary>
            Code49 = 5,

            /// <summary>
            /// Identify Code 93 symbology
            /// </summary>
            Code93 = 6,

            /// <summary>
            /// Identify Composite Code symbology
            /// </summary>
            Composite = 7,

            /// <summary>
            /// Identify Data Matrix symbology
            /// </summary>
            DataMatrix = 8,

            /// <summary>
            /// Identify EAN 8 symbology
            /// </summary>
            EAN8 = 9,

            /// <summary>
            /// Identify EAN 13 symbology
            /// </summary>
            EAN13 = 10,

            /// <summary>
            /// Identify Interleaved 2 of 5 symbology
            /// </summary>
            Int25 = 11,

            /// <summary>
            /// Identify MaxiCode symbology
            /// </summary>
            MaxiCode = 12,

            /// <summary>
            /// Identify MicroPDF symbology
            /// </summary>
            MicroPDF = 13,

            /// <summary>
            /// Identify OCR symbology
            /// </summary>
            OCR = 14,

            /// <summary>
            /// Identify PDF417 symbology
            /// </summary>
            PDF417 = 15,

            /// <summary>
            /// Identify PostNet symbology
            /// </summary>
            PostNet = 16,

            /// <summary>
            /// Identify QR symbology
            /// </summary>
            QR = 17,

            /// <summary>
            /// Identify RSS symbology
            /// </summary>
            RSS = 18,

            /// <summary>
            /// Identify UPC A symbology
            /// </summary>
            UPCA = 19,

            /// <summary>
            /// Identify UPC E0 symbology
            /// </summary>
            UPCE0 = 20,

            /// <summary>
            /// Identify UPC E1 symbology
            /// </summary>
            UPCE1 = 21,

            /// <summary>
            /// Identify ISBT 128 symbology
            /// </summary>
            ISBT = 22,

            /// <summary>
            /// Identify Bristish Post symbology
            /// </summary>
            BPO = 23,

            /// <summary>
            /// Identify Canada Post symbology
            /// </summary>
            CanPost = 24,

            /// <summary>
            /// Identify Australian Post symbology
            /// </summary>
            AusPost = 25,

            /// <summary>
            /// Identify IATA 2 of 5 Code symbology
            /// </summary>
            IATA25 = 26,

            /// <summary>
            /// Identify CodaBlock symbology
            /// </summary>
            CodaBlock = 27,

            /// <summary>
            /// Identify Japan Post symbology
            /// </summary>
            JaPost = 28,

            /// <summary>
            /// Identify Planet Code symbology
            /// </summary>
            Planet = 29,

            /// <summary>
            /// Identify Netherlands KIX Code (Dutch Post) symbology
            /// </summary>
            DutchPost = 30,

            /// <summary>
            /// Identify MSI symbology
            /// </summary>
            MSI = 31,

            /// <summary>
            /// Identify TLC39 symbology
            /// </summary>
            TLC39 = 32,

            /// <summary>
            /// Identify Trioptic symbology
            /// </summary>
            Trioptic = 33,

            /// <summary>
            /// Identify Code 32 symbology
            /// </summary>
            Code32 = 34,

            /// <summary>
            /// Identify Strt25 symbology
            /// </summary>
            Strt25 = 35,

            /// <summary>
            /// Identify Matrix 2 of 5 symbology
            /// </summary>
            Matrix25 = 36,

            /// <summary>
            /// Identify Plessey symbology
            /// </summary>
             Plessey = 37,

            /// <summary>
            /// Identify China Post symbology
            /// </summary>
            ChinaPost = 38,

            /// <summary>
            /// Identify Korea Post symbology
            /// </summary>
            KoreaPost = 39,

            /// <summary>
            ///Identify TelePen symbology
            /// </summary>
            TelePen = 40,

            /// <summary>
            /// Identify Code 16K symbology
            /// </summary>
            Code16K = 41,

            /// <summary>
            /// Identify PosiCode symbology
            /// </summary>
            PosiCode = 42,

            /// <summary>
            /// Identify Coupon Code symbology
            /// </summary>
            CouponCode = 43,

            /// <summary>
            /// Identify USPS 4CB symbology
            /// </summary>
            Usps4Cb = 44,

            /// <summary>
            /// Identify IDTag symbology
            /// </summary>
            IDTag = 45,

            /// <summary>
            /// Identify LabelCode
            /// </summary>
            LabelCode = 46,

            /// <summary>
            /// Identify GS1-128 symbology
            /// </summary>
            GS1_128 = 47,

            /// <summary>
            /// Identify Han Xin symbology
            /// </summary>
            HanXin = 48,

            /// <summary>
            /// Identify GridMatrix symbology
            /// </summary>
            GridMatrix = 49,

            /// <summary>
            /// This symbology identifier can be used to configure all of the above mentioned symbologies.
            /// </summary>
            All = 100
        } // Symbologies Enum

        /// <summary>
        /// Symbol identifiers emitted as the first character of the data element.
        /// </summary>
        public enum CodeID
        {
            /// <summary>
            /// Displayed as 'A'
            /// </summary>
            AusPost = 0x41,

            /// <summary>
            /// Displayed as 'z'
            /// </summary>
            Aztec = 0x7a,

            /// <summary>
            /// Displayed as 'B'
            /// </summary>
            BPO = 0x42,

            /// <summary>
            /// Displayed as 'C'
            /// </summary>
            CanPost = 0x43,

            /// <summary>
            /// Displayed as 'Q'
            /// </summary>
            ChinaPost = 0x51,

            /// <summary>
            /// Displayed as 'a'
            /// </summary>
            CodaBar = 0x61,

            /// <summary>
            /// Displayed as 'q'
            /// </summary>
            CodaBlock = 0x71,

            /// <summary>
            /// Displayed as 'h'
            /// </summary>
            Code11 = 0x68,

            /// <summary>
            /// Displayed as 'j'
            /// </summary>
            Code128 = 0x6a,

            /// <summary>
            /// Displayed as 'o'
            /// </summary>
            Code16K = 0x6f,

            /// <summary>
            /// Displayed as '&lt;'
            /// </summary>
            Code32 = 0x3c,

            /// <summary>
            /// Displayed as 'b'
            /// </summary>
            Code39 = 0x62,

            /// <summary>
            /// Displayed as 'l'
            /// </summary>
            Code49 = 0x6c,

            /// <summary>
            /// Displayed as 'i'
            /// </summary>
            Code93 = 0x69,

            /// <summary>
            /// Displayed as 'y'
            /// </summary>
            Composite = 0x79,

            /// <summary>
            /// Displayed as 'c'
            /// </summary>
            CouponCode = 0x63,
           
            /// <summary>
            /// Displayed as 'u'
            /// </summary>
            DataMatrix = 0x75,

            /// <summary>
            /// Displayed as 'K'
            /// </summary>
            DutchPost = 0x4B,

            /// <summary>
            /// Displayed as 'd'
            /// </summary>
            EAN = 0x64,

            /// <summary>
            /// Displayed as 'j'
            /// </summary>
            ISBT = 0x6a,

            /// <summary>
            /// Displayed as 'x'
            /// </summary>
            MaxiCode = 0x78,
            
            /// <summary>
            /// Displayed as 'R'
            /// </summary>
            MicroPDF = 0x52,

            /// <summary>
            /// Displayed as 'g'
            /// </summary>
            MSI = 0x67,

            /// <summary>
            /// Displayed as 'J'
            /// </summary>
            JaPost = 0x4A,

            /// <summary>
            /// Displayed as '?'
            /// </summary>
            KoreaPost = 0x3F,

            /// <summary>
            /// Displayed as '&gt;'
            /// </summary>
            LabelCode4 = 0x3E,

            /// <summary>
            /// Displayed as ','
            /// </summary>
            LabelCode5 = 0x2C,

            /// <summary>
            /// Displayed as 'I'
            /// </summary>
            GS1_128 = 0x49,

            /// <summary>
            /// Displayed as 'H'
            /// </summary>
            HANXIN = 0x48,

            /// <summary>
            /// Displayed as 'f'
            /// </summary>
            IATA25 = 0x66,

            /// <summary>
            /// Displayed as 'm'
            /// </summary>
            Matrix25 = 0x6D,

            /// <summary>
            /// Displayed as 'e'
            /// </summary>
            Int25 = 0x65,

            /// <summary>
            /// Displayed as 'x'
            /// </summary>
            GRIDMATRIX = 0x78,

            /// <summary>
            /// Displayed as 'L'
            /// </summary>
            Planet = 0x4C,

            /// <summary>
            /// Displayed as 'n'
            /// </summary>
            Plessey = 0x6e,

            /// <summary>
            /// Displayed as 'W'
            /// </summary>
            PosiCode = 0x57,

            /// <summary>
            /// Displayed as 'P'
            /// </summary>
            PostNet = 0x50,

            /// <summary>
            /// Displayed as 'y'
            /// </summary>
            /// <remarks>Same as Composite</remarks>
            RSS = 0x79,

            /// <summary>
            /// Displayed as 's'
            /// </summary>
            QR = 0x73,

            /// <summary>
            /// Displayed as 'f'
            /// </summary>
            /// <remarks>Same as IATA25</remarks>
            Strt25 = 0x66,

            /// <summary>
            /// Displayed as 't'
            /// </summary>
            TelePen = 0x74,

            /// <summary>
            /// Displayed as 'T'
            /// </summary>
            TLC39 = 0x54,

            /// <summary>
            /// Displayed as '='
            /// </summary>
            Trioptic = 0x3d,

            /// <summary>
            /// Displayed as 'c'
            /// </summary>
            /// <remarks>Same as CouponCode</remarks>
            UPC = 0x63,

            /// <summary>
            /// Displayed as 'o'
            /// </summary>
            /// <remarks>Same as Code16K</remarks>
            OCR = 0x6f,

            /// <summary>
            /// Displayed as 'r'
            /// </summary>
            PDF417 = 0x72,
        } // CodeID Enum

        /// <summary>
        /// This emum contains the OCR font identifiers.
        /// </summary>
        public enum OCRFonts
        {
            /// <summary>
            /// Disable decoding of OCR symbologies.
            /// </summary>
            Disabled,
            
            /// <summary>
            ///  OCR-A Decode of OSR characters A0-9
            /// </summary>
            A,

            /// <summary>
            /// OCR-B Decode of OSR characters B0-9
            /// </summary>
            B,

            /// <summary>
            /// MONEY Decode of OSR characters 0-9
            /// </summary>
            Money,

            /// <summary>
            /// MICR Raw (no decode)
            /// </summary>
            MicrUnsupported
        } // OCRFonts Enum

        /// <summary>
        /// This enum contains the AIM identifiers.
        /// </summary>
        public enum AimID
        {
            /// <summary>
            /// Displayed as 'X'
            /// </summary>
            AusPost = 0x58,

            /// <summary>
            /// Displayed as 'z'
            /// </summary>
            Aztec = 0x7a,

            /// <summary>
            /// Displayed as 'X'
            /// </summary>
            BPO = 0x58,

            /// <summary>
            /// Displayed as 'X'
            /// </summary>
            CanPost = 0x58,

            /// <summary>
            /// Displayed as 'X'
            /// </summary>
            ChinaPost = 0x58,

            /// <summary>
            /// Displayed as 'F'
            /// </summary>
            CodaBar = 0x46,

            /// <summary>
            /// Displayed as 'O'
            /// </summary>
            CodaBlock = 0x4F,

            /// <summary>
            /// Displayed as 'H'
            /// </summary>
            Code11 = 0x48,

            /// <summary>
            /// Displayed as 'C'
            /// </summary>
            Code128 = 0x43,

            /// <summary>
            /// Displayed as 'K'
            /// </summary>
            Code16K = 0x4B,

            /// <summary>
            /// Displayed as 'X'
            /// </summary>
            Code32 = 0x58,

            /// <summary>
            /// Displayed as 'A'
            /// </summary>
            Code39 = 0x41,

            /// <summary>
            /// Displayed as 'T'
            /// </summary>
            Code49 = 0x54,

            /// <summary>
            /// Displayed as 'G'
            /// </summary>
            Code93 = 0x47,

            /// <summary>
            /// Displayed as 'e'
            /// </summary>
            Composite = 0x65,

            /// <summary>
            /// Displayed as 'E'
            /// </summary>
            CouponCode = 0x45,


            /// <summary>
            /// Displayed as 'C'
            /// </summary>
            GS1_128 = 0x43,

            /// <summary>
            /// Displayed as 'd'
            /// </summary>
            DataMatrix = 0x64,

            /// <summary>
            /// Displayed as 'X'
            /// </summary>
            DutchPost = 0x58,

            /// <summary>
            /// Displayed as 'C'
            /// </summary>
            ISBT = 0x43,

            /// <summary>
            /// Displayed as 'U'
            /// </summary>
            MaxiCode = 0x55,

            /// <summary>
            /// Displayed as 'L'
            /// </summary>
            MicroPDF = 0x4C,

            /// <summary>
            /// Displayed as 'M'
            /// </summary>
            MSI = 0x4D,

            /// <summary>
            /// Displayed as 'X'
            /// </summary>
            JaPost = 0x58,

            /// <summary>
            /// Displayed as 'X'
            /// </summary>
            KoreaPost = 0x58,

            /// <summary>
            /// Displayed as 'X'
            /// </summary>
            LabelCode = 0x58,

            /// <summary>
            /// Displayed as 'E'
            /// </summary>
            EAN = 0x45,

            /// <summary>
            /// Displayed as 'g'
            /// </summary>
            GRIDMATRIX = 0x67,

            /// <summary>
            /// Displayed as 'X'
            /// </summary>
            HANXIN = 0x58,

            /// <summary>
            /// Displayed as 'R'
            /// </summary>
            IATA25 = 0x52,

            /// <summary>
            /// Displayed as 'I'
            /// </summary>
            Int25 = 0x49,

            /// <summary>
            /// Displayed as 'X'
            /// </summary>
            Matrix25 = 0x58,

            /// <summary>
            /// Displayed as 'X'
            /// </summary>
            Planet = 0x58,

            /// <summary>
            /// Displayed as 'P'
            /// </summary>
            Plessey = 0x50,

            /// <summary>
            /// Displayed as 'p'
            /// </summary>
            PosiCode = 0x70,

            /// <summary>
            /// Displayed as 'X'
            /// </summary>
            PostNet = 0x58,

            /// <summary>
            /// Displayed as 'Q'
            /// </summary>
            QR = 0x51,

            /// <summary>
            /// Displayed as 'e'
            /// </summary>
            RSS = 0x65,

            /// <summary>
            /// Displayed as 'S'
            /// </summary>
            Strt25 = 0x53,

            /// <summary>
            /// Displayed as 'B'
            /// </summary>
            TelePen = 0x42,

            /// <summary>
            /// Displayed as 'L'
            /// </summary>
            TLC39 = 0x4C,

            /// <summary>
            /// Displayed as 'X'
            /// </summary>
            Trioptic = 0x58,

            /// <summary>
            /// Displayed as 'E'
            /// </summary>
            UPC = 0x45,

            /// <summary>
            /// Displayed as 'Z'
            /// </summary>
            OCR = 0x5A,

            /// <summary>
            /// Displayed as 'L'
            /// </summary>
            PDF417 = 0x4C
        } // AimID Enum

        #endregion Enums
    } // public class SymbologyConfigurator
    #endregion // public class SymbologyConfigurator
} // namespace MiveRix.Embedded.Decoding
