namespace MiveRix.Embedded.Decoding {

    #region Declarations required by both C# and NS Code

    /// <summary>
    /// Collectively exposes the functionality and supporting features of the MiveRix.Embedded.Decoding.DecodeComponent class.
    /// </summary>
    public class DecodeAssembly {

        #region event handling

        /// <exclude/>
        public DecodeAssembly() {}

        /// <summary>
        /// Identifies the current barcode assembly implementation.
        /// </summary>
        public string ApiRevision { get; }

        /// <summary> 
        /// Identifies the current barcode decoder firmware release.
        /// </summary>
        public string DecoderRevision { get; }

        /// <summary>
        /// Identifies the current barcode scanner driver release.
        /// </summary>
        public string ScanDriverRevision { get; }

        /// <summary>
        /// Identifies the number of times to attempt to decode an image.
        /// </summary>
        public int DecodeAttemptLimit { set { } }

        /// <summary>
        /// Identifies the scanning space (environmental architecture).
        /// </summary>
        public DecodeMode DecodeMode { set { } }

        /// <summary>
        /// Identifies the linearity of the decoder algorithms.  Slower scans may result if linearity is disabled.
        /// </summary>
        public int LinearRange { set { } }

        /// <summary>
        /// Identifies the quality of the printed barcode (1 - Light, 7 - Dark)
        /// </summary>
        public int PrintWeight { set { } }

        /// <summary>
        /// Maximum time spent during a transition to center on a barcode.
        /// </summary>
        public int SearchTimeLimit { set { } }

        /// <summary>
        /// Identifies reversed barcodes instead of the ON state illuminating reversed barcodes.
        /// </summary>
        public bool VideoReverse { set { } }

        /// <summary>
        /// Identifies how the aimer and illumination lights are controlled.
        /// </summary>
        public ScanningLightsMode ScanningLightsMode { set { } }

        /// <summary>
        /// Identifies the image exposure time mode.
        /// </summary>
        public ExposureMode ExposureMode { set { } }

        /// <summary>
        /// Identifies the length of time required to decode the barcode.
        /// </summary>
        public int LastDecodeTime { get; }

        /// <summary>
        /// Identifies the maximum size (characters) of a barcode message.
        /// </summary>
        public int MaxMessageChars { get; }

        /// <summary>
        /// Identifies whether a decode operation is in progress.
        /// </summary>
        public bool ScanInProgress { get; }

        /// <summary>
        /// Identifies the time limit (ms) to decode a scan.
        /// </summary>
        public int ScanTimeout { set { } }

        /// <summary>
        /// The raw data captured in an IQImage event.
        /// </summary>
        public byte[] IqImageRawData { get; }

        /// <summary>
        /// Raised at the completion of a decode operation.
        /// </summary>
        /// <exclude/>
        protected virtual void OnDecodeEvent(DecodeEventArgs e) {}

        /// <exclude/>
        public delegate void DecodeEventHandler(object sender, DecodeEventArgs e);

        /// <summary>
        /// Raised at the completion of a decode operation.
        /// </summary>
        public event DecodeEventHandler DecodeEvent {
            // The add accessor keeps no delegate, so a handler attached to DecodeEvent is not
            // stored by this class and nothing here invokes it. Callers should not expect the
            // handler to run from this assembly alone. Because the accessor is custom, the event
            // cannot be raised by name inside the class; any raising code would need its own
            // delegate field.
            add { } 
            // Removing a handler has no effect, so removing one that was never added, or removing
            // it twice, cannot throw here.
            remove { }
        }

        /// <summary>
        /// Raised at the completion of a decode operation.
        /// </summary>
        /// <exclude/>
        protected virtual void OnMultiDecodeEvent(MultiDecodeEventArgs e) {}

        /// <exclude/>
        public delegate void MultiDecodeEventHandler(object sender, MultiDecodeEventArgs e);

        /// <summary>
        /// Raised at the completion of a decode operation.
        /// </summary>
        public event MultiDecodeEventHandler MultiDecodeEvent {
            // Same pattern as DecodeEvent: the handler passed in is dropped, and the delegate type
            // takes MultiDecodeEventArgs, which derives from DecodeEventArgs. A method written for
            // DecodeEventArgs can therefore be bound to this event through delegate
            // contravariance.
            add { } 
            // Removal is a no-op, so the order of add and remove calls does not matter for this
            // event.
            remove { }
        }

        /// <summary>
        /// Raised at the completion of an image capture operation.
        /// </summary>
        /// <exclude/>
        protected virtual void OnIqImageEvent(IqImageEventArgs e) {}

        /// <exclude/>
        public delegate void IqImageEventHandler(object sender, IqImageEventArgs e);

        /// <summary>
        /// Raised at the completion of an image capture operation.
        /// </summary>
        public event IqImageEventHandler IqImageEvent {
            // The handler is not kept. IqImageEventArgs derives from DecodeEventArgs, so the
            // decode fields such as Message and ResultCode also exist on image events, beside the
            // IqImage property.
            add { } 
            // Removal does nothing, matching the add accessor above.
            remove { }
        }
        #endregion

        /// <summary>
        /// Private system resources are freed.
        /// </summary>
        /// <exclude/>
        public void Dispose() {}

        /// <summary>
        /// Private system resources are freed.
        /// </summary>
        /// <exclude/>
        protected virtual void Dispose(bool disposing) {}

        /// <summary>
        /// Cancels a decode operation.
        /// </summary>
        /// <exclude/>
        public void CancelScanBarcode() {}

        /// <summary>
        /// Cancels a decode operation.
        /// </summary>
        /// <exclude/>
        public void CancelMultiDecode() {}

        /// <summary>
        /// Retrieves the settings associated with the centering window used for all barcode operations.
        /// </summary>
        /// <param name="CenteringWindowMode">Identifies the mode for centering the window.</param>
        /// <param name="Permanent">Identifies whether retrieved settings are temporary.</param>
        /// <param name="ClippingWindow">The window settings.</param>
        /// <exclude/>
        public void GetDecodeCenteringWindow(CenteringWindowMode CenteringWindowMode, ref bool Permanent, CenteringWindow ClippingWindow) {}

        /// <summary>
        /// Retrieves the configured parameters for Optical Character Recognition.
        /// </summary>
        /// <param name="OcrMode">Identifies the current algorithm for OCR.</param>
        /// <param name="Template">Identifies the template associated with the current OCR mode.</param>
        /// <param name="StartPattern">Identifies the start pattern associated with the current OCR mode.</param>
        /// <param name="StopPattern">Tdentifies the stop pattern associated with the current OCR mode.</param>
        /// <param name="UserPattern">Identifies the user pattern associated with the current OCR mode.</param>
        /// <exclude/>
        public void GetOcr(ref OcrModes OcrMode, ref string Template, ref string StartPattern, ref string StopPattern, ref string UserPattern) {}

        /// <summary>
        /// Initiates a barcode scanning operation.  The current decode settings are used.
        /// </summary>
        /// <exclude/>
        public void ScanBarcode() {}

        /// <summary>
        /// Initiates a barcode scanning operation for multiple barcodes.  
        /// </summary>
        /// <param name="NoReads">Identifies the number of consecutive failures to terminate an operation.</param>
        /// <param name="Options">Identifies required parameters for a multi-decode operation.</param>
        /// <exclude/>
        public void ScanMultipleBarcodes(int NoReads, int Options) {}

        /// <summary>
        /// Configures a temporary or permanent centering window for all barcode operations.
        /// </summary>
        /// <param name="CenteringWindowMode">Identifies the mode for centering the window.</param>
        /// <param name="Permanent">Identifies whether the settings will be temporary or permanent.</param>
        /// <param name="ClippingWindow">The settings to configure.</param>
        /// <exclude/>
        public void SetDecodeCenteringWindow(CenteringWindowMode CenteringWindowMode, bool Permanent, CenteringWindow ClippingWindow) {}

        /// <summary>
        /// Configures temporary exposure settings for all barcode operations.
        /// </summary>
        /// <param name="ExposureMode">Identifies the configuration mode for exposure time.</param>
        /// <param name="ExposureTime">Identifies the exposure time to configure (ms).</param>
        /// <exclude/>
        public void SetExposureSettings(ExposureSettingsMode ExposureMode, int ExposureTime) {}

        /// <summary>
        /// Configures the parameters for Optical Character Recognition.
        /// </summary>
        /// <param name="OcrMode">Identifies the OCr algorithm to use.</param>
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
        /// Configure the parameters for symbologies scanned by this instance of a DecodeComponent class.
        /// </summary>
        /// <param name="ExmFilePath">Path and filename referencing the symbology configuration file.</param>
        /// <param name="ExmDecodeSection">The settings to configure from the specified file.</param>
        /// <exclude/>
        public void ConfigureFromExm(ref DecodeAssembly DecodeAssembly, string ExmFilePath, ExmDecodeSection ExmDecodeSection) {}

        /// <summary>
        /// Enables the specified symbology for decode operations performed by this DecodeComponent.
        /// </summary>
        /// <param name="Symbology">Identifies a barcode symbology.</param>
        /// <param name="EnableThisSymbology">Identifies whether to scan the specified symbology.</param>
        /// <exclude/>
        public void EnableSymbology(Symbology Symbology, bool EnableThisSymbology) {}

        /// <summary>
        /// Sets the default configuration for the specified symbology.
        /// </summary>
        /// <param name="Symbology">Identifies the symbology to configure.</param>
        /// <exclude/>
        public void SetSymbologyDefaults(Symbology Symbology) {}

        /// <summary>
        /// Cancels a CaptureImageView operation.
        /// </summary>
        /// <exclude/>
        public void CancelCaptureIqImage() {}

        /// <summary>
        /// Initiates a IqImage capture operation.
        /// </summary>
        /// <param name="IqImageCaptureChoice">One of IqImageCaptureChoice.Continuous or IqImageCaptureChoice.Snapshot.</param>
        /// <param name="IqImageDescriptors">Supplemental information about a CaptureImageView operation.</param>
        /// <exclude/>
        public void CaptureIqImage(IqImageCaptureChoice IqImageCaptureChoice, IqImageDescriptors IqImageDescriptors) {}

        /// <summary>
        /// Retrieves information about the IqImage Capture operation.
        /// </summary>
        /// <param name="Rows">The number of rows in the Image object.</param>
        /// <param name="Columns">The number of columns in the Image object.</param>
        /// <param name="BytesPerRow">The number of bytes per row in the Image object.</param>
        /// <exclude/>
        public void GetLastImageSize(ref short Rows, ref short Columns, ref int BytesPerRow) {}

        /// <summary>
        /// Saves the last captured IQImage to a file.
        /// </summary>
        /// <param name="SaveImageFormat">Identifies the file format to store the captured image.</param>
        /// <exclude/>
        public void SaveLastImage(SaveImageFormat SaveImageFormat) {}

        /// <summary>
        /// Constructor of IQImageDescriptors class.
        /// </summary>
        public class IqImageDescriptors {
            /// <exclude/>
            public IqImageDescriptors() {}

            /// <summary>
            /// Constructor of IQImageDescriptors class with specified parameters.
            /// </summary>
            /// <param name="Rows">The number of rows.</param>
            /// <param name="Columns">The number of columns.</param>
            /// <param name="RowsPerTransfer">The number of rows per transmissioin.</param>
            /// <param name="RowOffset">The row offset to begin capturing an image.</param>
            /// <param name="ColumnOffset">The column offset to begin capturing an image.</param>
            /// <param name="DownsampleRatio">The downsample ratio.</param>
            /// <exclude/>
            public IqImageDescriptors(int Rows, int Columns, int RowsPerTransfer, int RowOffset, int ColumnOffset, int DownsampleRatio) {}

            /// <summary>
            /// Constructor of IQImageDescriptors class with specified parameters.
            /// </summary>
            /// <param name="Rows">The number of rows.</param>
            /// <param name="Columns">The number of columns.</param>
            /// <param name="RowsPerTransfer">The number of rows per transmissioin.</param>
            /// <param name="RowOffset">The row offset to begin capturing an image.</param>
            /// <param name="ColumnOffset">The column offset to begin capturing an image.</param>
            /// <param name="DownsampleRatio">The downsample ratio.</param>
            /// <param name="BitsPerPixel">The number of bits per pixel.</param>
            /// <exclude/>
            public IqImageDescriptors(int Rows, int Columns, int RowsPerTransfer, int RowOffset, int ColumnOffset, int DownsampleRatio, BitsPerPixel BitsPerPixel) {}
        }

        /// <summary>
        /// Constructor of CenteringWindow class.
        /// </summary>
        public class CenteringWindow {
            /// <exclude/>
            public CenteringWindow() {}

            /// <exclude/>
            public CenteringWindow(int MinLeft, int MinTop, int MaxRight, int MaxBottom) {}
        }

        /// <summary>
        /// Provides various information for DecodeEvent.
        /// </summary>
        public class DecodeEventArgs : System.EventArgs {
            /// <exclude/>
            public DecodeEventArgs() {}

            /// <summary>
            /// Identifies the exception encountered during a decode operation.
            /// </summary>
            public System.Exception Exception { get; }

            /// <summary>
            /// Identifies an exception encountered by the handheld device.
            /// </summary>
            public DecodeException DecodeException { get; }

            /// <summary>
            /// Identifies the result code.
            /// </summary>
            public ResultCodes ResultCode { get; }

            /// <summary>
            /// Identifies the decoded barcode message.
            /// </summary>
            public string Message { get; }

            /// <summary>
            /// Identifies the ANSI standard CodeId for the decoded symbology.
            /// </summary>
            public string CodeId { get; }

            /// <summary>
            /// Identifies the ANSI standard AIM Id for the decoded symbology.
            /// </summary>
            public string AimId { get; }

            /// <summary>
            /// Identifies the ANSI standard AIM modifier for the decoded symbology.
            /// </summary>
            public string AimModifier { get; }

            /// <summary>
            /// Identifies the length of the decoded barcode message.
            /// </summary>
            public int Length { get; }

            /// <summary>
            /// Identifies the raw data contained in the decoded barcode.
            /// </summary>
            public byte[] RawData { get; }
        }

        /// <summary>
        /// Provides various information for MultiDecodeEvent.
        /// </summary>
        public class MultiDecodeEventArgs : DecodeAssembly.DecodeEventArgs {
            /// <exclude/>
            public MultiDecodeEventArgs() : base() {}
        }

        /// <summary>
        /// Provides various information for IqImageEvent.
        /// </summary>
        public class IqImageEventArgs : DecodeAssembly.DecodeEventArgs {
            /// <exclude/>
            public IqImageEventArgs() : base() {}

            /// <summary>
            /// Identifies the image captured during a CaptureIqImage operation.
            /// </summary>
            public System.Drawing.Image IqImage { get; }
        }
    }

    /// <summary>
    /// Represents exceptions behind result codes returned from a barcode driver DLL.
    /// </summary>
    public class DecodeException : System.Exception {
            /// <summary>
            /// Identifies the exception thrown during a failed or error'd decode operation.
            /// </summary>
            public ResultCodes ResultCode { get; }

            /// <exclude/>
            public DecodeException() : base() {}
        }
    #endregion
}
