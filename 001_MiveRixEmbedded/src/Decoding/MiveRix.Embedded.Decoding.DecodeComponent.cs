namespace MiveRix.Embedded.Decoding {

    #region Declarations required by both C# and NS Code

    /// <summary>
    /// Provides a non-visual design time and Runtime component interface for handheld barcode scanning on Pocket PC devices.
    /// </summary>
    [
    Microsoft.CompactFramework.Design.ToolboxBitmap("MiveRix.Embedded.Decoding.DecodeComponent.bmp"),
    System.ComponentModel.DefaultEventAttribute("DecodeEvent"),
    Microsoft.CompactFramework.Design.DesktopCompatible(true),
    System.ComponentModel.Description("Provides design time support for base decoding functionality.")
    ]
    public class DecodeComponent : System.ComponentModel.Component {

        #region event handling
        /// <summary>
        /// The designer writes this property to the form only when it differs from 500 ms. Changing
        /// the DefaultValue without changing the runtime default makes the designer drop or emit
        /// values wrongly.
        /// </summary>
        [System.ComponentModel.Category("Decode"),
        System.ComponentModel.DefaultValue(typeof(int), "500"),
        System.ComponentModel.Description("The amount of time (ms) to enable the aimer before scanning."),
        System.ComponentModel.Browsable(true)]
        public int AimerDelay {
            // Write-only setter that keeps nothing. Reading the value back is not possible through
            // this property.
            set { }
        }

        /// <summary>
        /// Defaults to false in the designer, so only a true value is serialized into the form
        /// code.
        /// </summary>
        [System.ComponentModel.Category("Decode"),
        System.ComponentModel.DefaultValue(typeof(bool), "false"),
        System.ComponentModel.Description("Perform successive scan operations?"),
        System.ComponentModel.Browsable(true)]
        public bool ContinuousScan {
            // The value is discarded, so setting it does not change behaviour in this class.
            set { }
        }

        /// <summary>
        /// There is no DefaultValue attribute, so the designer always serializes whatever value the
        /// property grid shows for the DecodeMode enum.
        /// </summary>
        [System.ComponentModel.Category("Decode"),
        System.ComponentModel.Description("Decode operation modes."),
        System.ComponentModel.Browsable(true)]
        public DecodeMode DecodeMode {
            // The setter stores nothing.
            set { }
        }

        /// <summary>
        /// Identifies the DisplayControl associated with the LinearView property.
        /// </summary>
        public object DisplayControl {
            // Typed as object, so any control type compiles here, and no type check happens at
            // this point. The property is not marked Browsable, unlike its neighbours, so only the
            // attribute default for visibility applies.
            set { }
        }

        /// <summary>
        /// The default is true, so turning the LEDs off is the value that gets serialized. The
        /// description ties the red LED to scanning and the green LED to success.
        /// </summary>
        [System.ComponentModel.Category("Decode"),
        System.ComponentModel.DefaultValue(typeof(bool), "true"),
        System.ComponentModel.Description("Automatically illuminate the LEDs during a scan operation?  The right LED will be red while scanning.  The left LED will be green following a successful scan."),
        System.ComponentModel.Browsable(true)]
        public bool LEDsOnDecode {
            // The value is discarded.
            set { }
        }

        /// <summary>
        /// The designer default is 3. The description ties this value to ALD mode, so it matters
        /// only when DecodeMode selects that mode.
        /// </summary>
        [System.ComponentModel.Category("Decode"),
        System.ComponentModel.DefaultValue(typeof(int), "3"),
        System.ComponentModel.Description("The linear range when ALD mode is enabled."),
        System.ComponentModel.Browsable(true)]
        public int LinearRange {
            // The setter keeps nothing.
            set { }
        }

        /// <summary>
        /// The valid scale per the description is 1 (light) to 7 (dark), with 4 as the designer
        /// default. Nothing here rejects values outside 1 to 7.
        /// </summary>
        [System.ComponentModel.Category("Decode"),
        System.ComponentModel.DefaultValue(typeof(int), "4"),
        System.ComponentModel.Description("Identifies the quality of the printed barcode (1 - Light, 7 - Dark)."),
        System.ComponentModel.Browsable(true)]
        public int PrintWeight {
            // The value is discarded, so no range check is applied.
            set { }
        }

        /// <summary>
        /// There is no DefaultValue, so the selected ScanKeys value is always written by the
        /// designer.
        /// </summary>
        [System.ComponentModel.Category("Decode"),
        System.ComponentModel.Description("The key used to invoke a scan operation."),
        System.ComponentModel.Browsable(true)]
        public ScanKeys ScanKey {
            // The setter stores nothing.
            set { }
        }

        /// <summary>
        /// There is no DefaultValue attribute, so the value is always serialized. DecodeAssembly
        /// exposes a property of the same type and name.
        /// </summary>
        [System.ComponentModel.Category("Decode"),
        System.ComponentModel.Description("The aimer and illumination lights mode for scanning."),
        System.ComponentModel.Browsable(true)]
        public ScanningLightsMode ScanningLightsMode {
            // The value is discarded.
            set { }
        }

        /// <summary>
        /// Milliseconds; the default of 5000 is 5 seconds per single decode operation. This is
        /// separate from MultipleScanTimeout, which has its own default of 5000.
        /// </summary>
        [System.ComponentModel.Category("Decode"),
        System.ComponentModel.DefaultValue(typeof(int), "5000"),
        System.ComponentModel.Description("The maximum time (ms) allowed for a decode attempt during a single operation."),
        System.ComponentModel.Browsable(true)]
        public int ScanTimeout {
            // The setter keeps nothing, so negative or zero values are not checked here.
            set { }
        }

        /// <summary>
        /// The default is true, so only disabling the sound is serialized.
        /// </summary>
        [System.ComponentModel.Category("Decode"),
        System.ComponentModel.DefaultValue(typeof(bool), "true"),
        System.ComponentModel.Description("Automatically play a sound to acknowledge a completed scan operation."),
        System.ComponentModel.Browsable(true)]
        public bool SoundOnDecode {
            // The value is discarded.
            set { }
        }

        /// <summary>
        /// Milliseconds, applied per attempt within ScanMultipleBarcodes. 5000 equals the
        /// ScanTimeout default, but the two are set independently.
        /// </summary>
        [System.ComponentModel.Category("Decode"),
        System.ComponentModel.DefaultValue(typeof(int), "5000"),
        System.ComponentModel.Description("The time (ms) allowed for a decode attempt during a ScanMultipleBarcodes operation."),
        System.ComponentModel.Browsable(true)]
        public int MultipleScanTimeout {
            // The setter stores nothing.
            set { }
        }

        /// <summary>
        /// There is no DefaultValue, so the ScanKeyOperation value is always serialized. It pairs
        /// with ScanKey above.
        /// </summary>
        [System.ComponentModel.Category("Decode"),
        System.ComponentModel.Description("The operation associated with the ScanKey."),
        System.ComponentModel.Browsable(true)]
        public ScanKeyOperation ScanKeyOperation {
            // The value is discarded.
            set { }
        }

        /// <summary>
        /// Raised at the completion of a decode operation.
        /// </summary>
        [System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Occurs at the completion of a decode operation.")]
        protected virtual void OnDecodeEvent(DecodeAssembly.DecodeEventArgs e) {}

        /// <exclude/>
        public delegate void DecodeEventHandler(object sender, DecodeAssembly.DecodeEventArgs e);

        /// <summary>
        /// Raised at the completion of a decode operation.
        /// </summary>
        [System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Occurs at the completion of a decode operation.")]
        public event DecodeEventHandler DecodeEvent {
            // The handler is not stored. The delegate uses DecodeAssembly.DecodeEventArgs, so
            // handlers are compatible with those written for DecodeAssembly.DecodeEvent.
            add { } 
            // Removal is a no-op.
            remove { }
        }

        /// <summary>
        /// Raised at the completion of a ScanMultipleBarcodes operation.
        /// </summary>
        [System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Occurs at the completion of a ScanMultipleBarcodes operation.")]
        protected virtual void OnMultiDecodeEvent(DecodeAssembly.MultiDecodeEventArgs e) {}

        /// <exclude/>
        public delegate void MultipleDecodeEventHandler(object sender, DecodeAssembly.MultiDecodeEventArgs e);

        /// <summary>
        /// Raised at the completion of a ScanMultipleBarcodes operation.
        /// </summary>
        [System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Occurs at the completion of a ScanMultipleBarcodes operation.")]
        public event MultipleDecodeEventHandler MultiDecodeEvent {
            // The handler is dropped. The delegate is named MultipleDecodeEventHandler here but
            // MultiDecodeEventHandler in DecodeAssembly, so the two delegate types are distinct
            // and not interchangeable without wrapping.
            add { } 
            // Removal is a no-op.
            remove { }
        }
        #endregion

        /// <summary>
        /// Releases resources found in memory allocated for this class.
        /// </summary>
        /// <exclude/>
        protected override void Dispose(bool disposing) {}

        /// <summary>
        /// Configure the parameters for symbologies scanned by this instance of a DecodeComponent class.
        /// </summary>
        /// <param name="ExmFilePath">Path and filename referencing the symbology configuration file.</param>
        /// <exclude/>
        public void ConfigureFromExm(string ExmFilePath) {}

        /// <summary>
        /// Enables the specified symbology for decode operations performed by this DecodeComponent.
        /// </summary>
        /// <param name="Symbology">Identifies a barcode symbology.</param>
        /// <param name="EnableThisSymbology">Identifies whether to scan the specified symbology.</param>
        /// <exclude/>
        public void EnableSymbology(Symbology Symbology, bool EnableThisSymbology) {}

        /// <summary>
        /// Plays a beep immediately.
        /// </summary>
        /// <exclude/>
        public void Play(global::MiveRix.Embedded.Hardware.BeepType BeepType) {}

        /// <summary>
        /// Configures the parameters for Optical Character Recognition.
        /// </summary>
        /// <param name="OcrMode">Identifies the OCR algorithm to use.</param>
        /// <param name="Template">
        /// The Template to use when the selected OCR Mode is OcrMode.Template.  
        /// Use the wild card ? to match any ASCII character.  Use the wild card * to match any number of ASCII characters.  Characters prefixed by $ are literal parameters.  
        /// Examples: “$12?4” - matches 1234, 1294, 12A4, 12C4, but not 134; “12?*” - match 1234, 1250, 12P1, but not 1294, 12C4 or 12A4.
        /// </param>
        /// <param name="StartPattern">
        /// The start pattern to use when the selected OCR Mode is OcrMode.StartPattern.  
        /// Use “^CT” to represent the Code Three start sequence (ASCII 126/94/68).  
        /// Use the wild card ? to match any ASCII character.  Use the wild card * to match any number of ASCII characters.  Characters prefixed by $ are literal parameters.  
        /// Examples: “$12?4” - matches 1234, 1294, 12A4, 12C4, but not 134;  “12?*” - match 1234, 1250, 12P1, but not 1294, 12C4 or 12A4.
        /// </param>
        /// <param name="StopPattern">
        /// The stop pattern to use when the selected OCR Mode is OcrMode.StartPattern or OcrMode.StopPattern.  
        /// Use the wild card ? to match any ASCII character.  Use the wild card * to match any number of ASCII characters.  Characters prefixed by $ are literal parameters.  
        /// Examples: “$12?4” - matches 1234, 1294, 12A4, 12C4, but not 134; “12?*” - match 1234, 1250, 12P1, but not 1294, 12C4 or 12A4.
        /// </param>
        /// <param name="UserPattern">
        /// The user pattern to use when the selected OCR Mode is OcrMode.User.  
        /// Use the wild card ? to match any ASCII character.  Use the wild card * to match any number of ASCII characters.  Characters prefixed by $ are literal parameters.  
        /// Examples: “$12?4” - matches 1234, 1294, 12A4, 12C4, but not 134; “12?*” - match 1234, 1250, 12P1, but not 1294, 12C4 or 12A4.
        /// </param>
        /// <exclude/>
        public void SetOcr(OcrModes OcrMode, string Template, string StartPattern, string StopPattern, string UserPattern) {}

        /// <summary>
        /// Retrieves the configured settings for Optical Character Recognition.
        /// </summary>
        /// <param name="OcrMode">Identifies the current algorithm for OCR.</param>
        /// <param name="Template">Identifies the template associated with the current OCR mode.</param>
        /// <param name="StartPattern">Identifies the start pattern associated with the current OCR mode.</param>
        /// <param name="StopPattern">Tdentifies the stop pattern associated with the current OCR mode.</param>
        /// <param name="UserPattern">Identifies the user pattern associated with the current OCR mode.</param>
        /// <exclude/>
        public void GetOcr(ref OcrModes OcrMode, ref string Template, ref string StartPattern, ref string StopPattern, ref string UserPattern) {}

    }
    #endregion
}
