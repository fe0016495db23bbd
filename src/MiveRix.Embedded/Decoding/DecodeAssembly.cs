using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using MiveRix.Embedded.Hardware;
using ResultCodes = MiveRix.Embedded.Decoding.DecodeAssembly.ResultCodes;

namespace MiveRix.Embedded.Decoding {

    #region Declarations required by both C# and NS Code

    /// <summary>
    /// Collectively exposes the functionality and supporting features of the MiveRix.Embedded.Decoding.DecodeComponent class.
    /// </summary>
    public class DecodeAssembly {

        #region event handling

        /// <summary>
        /// Connects to the decoder.
        /// </summary>
        /// <exclude/>
        public DecodeAssembly() {
            LastDecodeResult(hhpdecConnect());
            StringBuilder decoder = new StringBuilder(64), driver = new StringBuilder(64);
            LastDecodeResult(hhpdecGetRevisionInfo(decoder, driver, 64));
            ApiRevision = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            DecoderRevision = decoder.ToString();
            ScanDriverRevision = driver.ToString();
            MaxMessageChars = GetSetting(Setting.MaxMessageChars);
            Device = new Device();
            Sound = new Sound();
        }

        /// <summary>
        /// The LEDs, vibrator, aimer, illumination and imager of the device.
        /// </summary>
        public Device Device { get; }

        /// <summary>
        /// The device's beeper.
        /// </summary>
        public Sound Sound { get; }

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
        public int DecodeAttemptLimit { set { SetSetting(Setting.DecodeAttemptLimit, value); } }

        /// <summary>
        /// Identifies the scanning space (environmental architecture).
        /// </summary>
        public DecodeModes DecodeMode { get { return (DecodeModes)GetSetting(Setting.DecodeMode); } set { SetSetting(Setting.DecodeMode, (int)value); } }

        /// <summary>
        /// Identifies the linearity of the decoder algorithms.  Slower scans may result if linearity is disabled.
        /// </summary>
        public int LinearRange { get { return GetSetting(Setting.LinearRange); } set { SetSetting(Setting.LinearRange, value); } }

        /// <summary>
        /// Identifies the quality of the printed barcode (1 - Light, 7 - Dark)
        /// </summary>
        public int PrintWeight { get { return GetSetting(Setting.PrintWeight); } set { SetSetting(Setting.PrintWeight, value); } }

        /// <summary>
        /// Maximum time spent during a transition to center on a barcode.
        /// </summary>
        public int SearchTimeLimit { set { SetSetting(Setting.SearchTimeLimit, value); } }

        /// <summary>
        /// Identifies reversed barcodes instead of the ON state illuminating reversed barcodes.
        /// </summary>
        public bool VideoReverse { set { SetSetting(Setting.VideoReverse, value ? 1 : 0); } }

        /// <summary>
        /// Identifies how the aimer and illumination lights are controlled.
        /// </summary>
        public ScanningLightsModes ScanningLightsMode { get { return (ScanningLightsModes)GetSetting(Setting.ScanningLightsMode); } set { SetSetting(Setting.ScanningLightsMode, (int)value); } }

        /// <summary>
        /// Identifies the image exposure time mode.
        /// </summary>
        public ExposureMode ExposureMode { set { SetSetting(Setting.ExposureMode, (int)value); } }

        /// <summary>
        /// Identifies the length of time required to decode the barcode.
        /// </summary>
        public int LastDecodeTime { get { return GetSetting(Setting.LastDecodeTime); } }

        /// <summary>
        /// Identifies the maximum size (characters) of a barcode message.
        /// </summary>
        public int MaxMessageChars { get; }

        /// <summary>
        /// Identifies whether a decode operation is in progress.
        /// </summary>
        public bool ScanInProgress { get; private set; }

        /// <summary>
        /// Identifies the time limit (ms) to decode a scan.
        /// </summary>
        public int ScanTimeout { get { return GetSetting(Setting.ScanTimeout); } set { SetSetting(Setting.ScanTimeout, value); } }

        /// <summary>
        /// The raw data captured in an IQImage event.
        /// </summary>
        public byte[] IqImageRawData { get; private set; }

        /// <summary>
        /// Raised at the completion of a decode operation.
        /// </summary>
        /// <exclude/>
        protected virtual void OnDecodeEvent(DecodeEventArgs e) { if (DecodeEvent != null) DecodeEvent(this, e); }

        /// <exclude/>
        public delegate void DecodeEventHandler(object sender, DecodeEventArgs e);

        /// <summary>
        /// Raised at the completion of a decode operation.
        /// </summary>
        public event DecodeEventHandler DecodeEvent;

        /// <summary>
        /// Raised at the completion of a decode operation.
        /// </summary>
        /// <exclude/>
        protected virtual void OnMultiDecodeEvent(MultiDecodeEventArgs e) { if (MultiDecodeEvent != null) MultiDecodeEvent(this, e); }

        /// <exclude/>
        public delegate void MultiDecodeEventHandler(object sender, MultiDecodeEventArgs e);

        /// <summary>
        /// Raised at the completion of a decode operation.
        /// </summary>
        public event MultiDecodeEventHandler MultiDecodeEvent;

        /// <summary>
        /// Raised at the completion of an image capture operation.
        /// </summary>
        /// <exclude/>
        protected virtual void OnIqImageEvent(IqImageEventArgs e) { if (IqImageEvent != null) IqImageEvent(this, e); }

        /// <exclude/>
        public delegate void IqImageEventHandler(object sender, IqImageEventArgs e);

        /// <summary>
        /// Raised at the completion of an image capture operation.
        /// </summary>
        public event IqImageEventHandler IqImageEvent;
        #endregion

        #region Decoder.dll
        [DllImport("Decoder.dll", EntryPoint = "decConnect", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern ResultCodes hhpdecConnect();

        [DllImport("Decoder.dll", EntryPoint = "decDisconnect", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern ResultCodes hhpdecDisconnect();

        [DllImport("Decoder.dll", EntryPoint = "decGetRevisionInfo", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern ResultCodes hhpdecGetRevisionInfo([Out] StringBuilder DecoderRevision, [Out] StringBuilder ScanDriverRevision, [In] int Size);

        [DllImport("Decoder.dll", EntryPoint = "decSetDecodeSetting", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern ResultCodes hhpdecSetDecodeSetting([In] Setting Setting, [In] int Value);

        [DllImport("Decoder.dll", EntryPoint = "decGetDecodeSetting", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern ResultCodes hhpdecGetDecodeSetting([In] Setting Setting, [In, Out] ref int Value);

        [DllImport("Decoder.dll", EntryPoint = "decEnableSymbology", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern ResultCodes hhpdecEnableSymbology([In] SymbologyConfigurator.Symbologies Sym, [In] bool Enable);

        [DllImport("Decoder.dll", EntryPoint = "decStartDecode", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern ResultCodes hhpdecStartDecode();

        [DllImport("Decoder.dll", EntryPoint = "decWaitForDecode", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern ResultCodes hhpdecWaitForDecode([In, Out] byte[] Data, [In] int Size, [In, Out] ref int Length, [In, Out] ref byte CodeId, [In, Out] ref byte AimId, [In, Out] ref byte AimModifier);

        [DllImport("Decoder.dll", EntryPoint = "decCancelDecode", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern ResultCodes hhpdecCancelDecode();

        [DllImport("Decoder.dll", EntryPoint = "decSetOcr", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern ResultCodes hhpdecSetOcr([In] SymbologyConfigurator.OCRFonts OcrMode, [In] string Template, [In] string StartPattern, [In] string StopPattern, [In] string UserPattern);

        [DllImport("Decoder.dll", EntryPoint = "decGetOcr", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern ResultCodes hhpdecGetOcr([In, Out] ref SymbologyConfigurator.OCRFonts OcrMode, [Out] StringBuilder Template, [Out] StringBuilder StartPattern, [Out] StringBuilder StopPattern, [Out] StringBuilder UserPattern, [In] int Size);

        [DllImport("Decoder.dll", EntryPoint = "decSetCenteringWindow", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern ResultCodes hhpdecSetCenteringWindow([In] SetupTypes SetupType, [In] bool Permanent, [In] int Left, [In] int Top, [In] int Right, [In] int Bottom);

        [DllImport("Decoder.dll", EntryPoint = "decGetCenteringWindow", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern ResultCodes hhpdecGetCenteringWindow([In] SetupTypes SetupType, [In, Out] ref bool Permanent, [In, Out] ref int Left, [In, Out] ref int Top, [In, Out] ref int Right, [In, Out] ref int Bottom);

        [DllImport("Decoder.dll", EntryPoint = "decSetExposureSettings", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern ResultCodes hhpdecSetExposureSettings([In] ExposureSettingsMode Mode, [In] int ExposureTime);

        [DllImport("Decoder.dll", EntryPoint = "decCaptureImage", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern ResultCodes hhpdecCaptureImage([In] int Rows, [In] int Columns, [In] int RowsPerTransfer, [In] int RowOffset, [In] int ColumnOffset, [In] int DownsampleRatio, [In] BitsPerPixel BitsPerPixel, [In, Out] byte[] Image, [In] int Size);
        #endregion

        // The decoder's settings, by the number the decoder knows them under.
        private enum Setting { DecodeMode, LinearRange, PrintWeight, ScanningLightsMode, ScanTimeout, DecodeAttemptLimit, SearchTimeLimit, VideoReverse, ExposureMode, LastDecodeTime, MaxMessageChars }

        private static void SetSetting(Setting Setting, int Value) { LastDecodeResult(hhpdecSetDecodeSetting(Setting, Value)); }

        private static int GetSetting(Setting Setting) { int value = 0; LastDecodeResult(hhpdecGetDecodeSetting(Setting, ref value)); return value; }

        /// <summary>
        /// Checks the result of a decoder call: any result but success is thrown as a DecodeException.
        /// </summary>
        /// <exclude/>
        internal static void LastDecodeResult(ResultCodes ResultCode) { if (ResultCode != ResultCodes.Success) throw new DecodeException(ResultCode); }

        /// <summary>
        /// Results of a decoder operation.
        /// </summary>
        public enum ResultCodes { Success, NoDecode, Cancelled, UnSupported, InvalidParameter, NotConnected }

        /// <summary>
        /// Scanning spaces (environmental architectures).
        /// </summary>
        public enum DecodeModes { Standard, ALD }

        /// <summary>
        /// How the aimer and illumination lights are controlled while scanning.
        /// </summary>
        public enum ScanningLightsModes { Off, IlluminationOnly, AimerOnly, AimerAndIllumination }

        /// <summary>
        /// Which setup a configuration is read from or written to.
        /// </summary>
        public enum SetupTypes {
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
        /// Private system resources are freed.
        /// </summary>
        /// <exclude/>
        public void Dispose() { Dispose(true); }

        /// <summary>
        /// Private system resources are freed.
        /// </summary>
        /// <exclude/>
        protected virtual void Dispose(bool disposing) { m_CaptureCancelled = true; LastDecodeResult(hhpdecDisconnect()); }

        /// <summary>
        /// Cancels a decode operation.
        /// </summary>
        /// <exclude/>
        public void CancelScanBarcode() { LastDecodeResult(hhpdecCancelDecode()); }

        /// <summary>
        /// Cancels a decode operation.
        /// </summary>
        /// <exclude/>
        public void CancelMultiDecode() { LastDecodeResult(hhpdecCancelDecode()); }

        /// <summary>
        /// Retrieves the settings associated with the centering window used for all barcode operations.
        /// </summary>
        /// <param name="CenteringWindowMode">Identifies the mode for centering the window.</param>
        /// <param name="Permanent">Identifies whether retrieved settings are temporary.</param>
        /// <param name="ClippingWindow">The window settings.</param>
        /// <exclude/>
        public void GetDecodeCenteringWindow(SetupTypes CenteringWindowMode, ref bool Permanent, CenteringWindow ClippingWindow) {
            int left = 0, top = 0, right = 0, bottom = 0;
            LastDecodeResult(hhpdecGetCenteringWindow(CenteringWindowMode, ref Permanent, ref left, ref top, ref right, ref bottom));
            ClippingWindow.MinLeft = left; ClippingWindow.MinTop = top; ClippingWindow.MaxRight = right; ClippingWindow.MaxBottom = bottom;
        }

        /// <summary>
        /// Retrieves the configured parameters for Optical Character Recognition.
        /// </summary>
        /// <param name="OcrMode">Identifies the current algorithm for OCR.</param>
        /// <param name="Template">Identifies the template associated with the current OCR mode.</param>
        /// <param name="StartPattern">Identifies the start pattern associated with the current OCR mode.</param>
        /// <param name="StopPattern">Tdentifies the stop pattern associated with the current OCR mode.</param>
        /// <param name="UserPattern">Identifies the user pattern associated with the current OCR mode.</param>
        /// <exclude/>
        public void GetOcr(ref SymbologyConfigurator.OCRFonts OcrMode, ref string Template, ref string StartPattern, ref string StopPattern, ref string UserPattern) {
            StringBuilder template = new StringBuilder(256), start = new StringBuilder(256), stop = new StringBuilder(256), user = new StringBuilder(256);
            LastDecodeResult(hhpdecGetOcr(ref OcrMode, template, start, stop, user, 256));
            Template = template.ToString(); StartPattern = start.ToString(); StopPattern = stop.ToString(); UserPattern = user.ToString();
        }

        /// <summary>
        /// Initiates a barcode scanning operation.  The current decode settings are used.
        /// </summary>
        /// <exclude/>
        public void ScanBarcode() {
            LastDecodeResult(hhpdecStartDecode());
            ScanInProgress = true;
            new Thread(() => { DecodeEventArgs e = WaitForDecode(false); ScanInProgress = false; OnDecodeEvent(e); }) { IsBackground = true }.Start();
        }

        // One decode attempt on the device: what it read, or why it read nothing.
        private DecodeEventArgs WaitForDecode(bool Multi) {
            byte[] data = new byte[MaxMessageChars];
            int length = 0; byte codeId = 0, aimId = 0, aimModifier = 0;
            ResultCodes result = hhpdecWaitForDecode(data, data.Length, ref length, ref codeId, ref aimId, ref aimModifier);
            Array.Resize(ref data, length);
            if (Multi) return new MultiDecodeEventArgs(result, data, (char)codeId, (char)aimId, (char)aimModifier);
            return new DecodeEventArgs(result, data, (char)codeId, (char)aimId, (char)aimModifier);
        }

        /// <summary>
        /// Initiates a barcode scanning operation for multiple barcodes.  
        /// </summary>
        /// <param name="NoReads">Identifies the number of consecutive failures to terminate an operation.</param>
        /// <param name="Options">Identifies required parameters for a multi-decode operation.</param>
        /// <exclude/>
        public void ScanMultipleBarcodes(int NoReads, int Options) {
            LastDecodeResult(hhpdecStartDecode());
            ScanInProgress = true;
            new Thread(() => {
                for (int misses = 0; misses < NoReads; ) {
                    DecodeEventArgs e = WaitForDecode(true);
                    if (e.ResultCode == ResultCodes.Cancelled) break;
                    if (e.ResultCode != ResultCodes.Success) { misses++; continue; }
                    misses = 0;
                    OnMultiDecodeEvent((MultiDecodeEventArgs)e);
                }
                ScanInProgress = false;
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Configures a temporary or permanent centering window for all barcode operations.
        /// </summary>
        /// <param name="CenteringWindowMode">Identifies the mode for centering the window.</param>
        /// <param name="Permanent">Identifies whether the settings will be temporary or permanent.</param>
        /// <param name="ClippingWindow">The settings to configure.</param>
        /// <exclude/>
        public void SetDecodeCenteringWindow(SetupTypes CenteringWindowMode, bool Permanent, CenteringWindow ClippingWindow) {
            LastDecodeResult(hhpdecSetCenteringWindow(CenteringWindowMode, Permanent, ClippingWindow.MinLeft, ClippingWindow.MinTop, ClippingWindow.MaxRight, ClippingWindow.MaxBottom));
        }

        /// <summary>
        /// Configures temporary exposure settings for all barcode operations.
        /// </summary>
        /// <param name="ExposureMode">Identifies the configuration mode for exposure time.</param>
        /// <param name="ExposureTime">Identifies the exposure time to configure (ms).</param>
        /// <exclude/>
        public void SetExposureSettings(ExposureSettingsMode ExposureMode, int ExposureTime) { LastDecodeResult(hhpdecSetExposureSettings(ExposureMode, ExposureTime)); }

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
        public void SetOcr(SymbologyConfigurator.OCRFonts OcrMode, string Template, string StartPattern, string StopPattern, string UserPattern) {
            LastDecodeResult(hhpdecSetOcr(OcrMode, Template, StartPattern, StopPattern, UserPattern));
        }

        /// <summary>
        /// Configure the parameters for symbologies scanned by this instance of a DecodeComponent class.
        /// </summary>
        /// <param name="ExmFilePath">Path and filename referencing the symbology configuration file.</param>
        /// <param name="ExmDecodeSection">The settings to configure from the specified file.</param>
        /// <exclude/>
        public void ConfigureFromExm(ref DecodeAssembly DecodeAssembly, string ExmFilePath, ExmDecodeSection ExmDecodeSection) {
            DecodeConfigurator configurator = new DecodeConfigurator(ExmFilePath);
            configurator.ApplySettings(ref DecodeAssembly, ExmDecodeSection);
            configurator.Dispose();
        }

        /// <summary>
        /// Enables the specified symbology for decode operations performed by this DecodeComponent.
        /// </summary>
        /// <param name="Symbology">Identifies a barcode symbology.</param>
        /// <param name="EnableThisSymbology">Identifies whether to scan the specified symbology.</param>
        /// <exclude/>
        public void EnableSymbology(SymbologyConfigurator.Symbologies Symbology, bool EnableThisSymbology) { LastDecodeResult(hhpdecEnableSymbology(Symbology, EnableThisSymbology)); }

        /// <summary>
        /// Sets the default configuration for the specified symbology.
        /// </summary>
        /// <param name="Symbology">Identifies the symbology to configure.</param>
        /// <exclude/>
        public void SetSymbologyDefaults(SymbologyConfigurator.Symbologies Symbology) { LastDecodeResult(SymbologyConfigurator.hhpdecSetSymbologyDefaults(Symbology)); }

        /// <summary>
        /// Cancels a CaptureImageView operation.
        /// </summary>
        /// <exclude/>
        public void CancelCaptureIqImage() { m_CaptureCancelled = true; }

        private volatile bool m_CaptureCancelled;
        private Bitmap m_LastImage;
        private int m_LastBytesPerRow;

        /// <summary>
        /// Initiates a IqImage capture operation.
        /// </summary>
        /// <param name="IqImageCaptureChoice">One of IqImageCaptureChoice.Continuous or IqImageCaptureChoice.Snapshot.</param>
        /// <param name="IqImageDescriptors">Supplemental information about a CaptureImageView operation.</param>
        /// <exclude/>
        public void CaptureIqImage(IqImageCaptureChoice IqImageCaptureChoice, IqImageDescriptors IqImageDescriptors) {
            m_CaptureCancelled = false;
            new Thread(() => {
                IqImageEventArgs e;
                do { e = Capture(IqImageDescriptors); OnIqImageEvent(e); }
                while (IqImageCaptureChoice == IqImageCaptureChoice.Continuous && !m_CaptureCancelled && e.ResultCode == ResultCodes.Success);
            }) { IsBackground = true }.Start();
        }

        // Captures one image as the descriptors ask and keeps it as the last image; a refused capture is reported without an image.
        private IqImageEventArgs Capture(IqImageDescriptors d) {
            int bytesPerRow = (d.Columns * (int)d.BitsPerPixel + 7) / 8;
            byte[] raw = new byte[d.Rows * bytesPerRow];
            ResultCodes result = hhpdecCaptureImage(d.Rows, d.Columns, d.RowsPerTransfer, d.RowOffset, d.ColumnOffset, d.DownsampleRatio, d.BitsPerPixel, raw, raw.Length);
            if (result != ResultCodes.Success) return new IqImageEventArgs(result);
            Bitmap image = new Bitmap(d.Columns, d.Rows, PixelFormat.Format24bppRgb);
            BitmapData bits = image.LockBits(new Rectangle(0, 0, d.Columns, d.Rows), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            byte[] rgb = new byte[bits.Stride * d.Rows];
            for (int r = 0; r < d.Rows; r++) {
                for (int c = 0; c < d.Columns; c++) {
                    byte grey = (d.BitsPerPixel == BitsPerPixel.Eight) ? raw[r * bytesPerRow + c] : (byte)(((raw[r * bytesPerRow + c / 8] >> (7 - c % 8)) & 1) * 255);
                    rgb[r * bits.Stride + c * 3] = rgb[r * bits.Stride + c * 3 + 1] = rgb[r * bits.Stride + c * 3 + 2] = grey;
                }
            }
            Marshal.Copy(rgb, 0, bits.Scan0, rgb.Length);
            image.UnlockBits(bits);
            m_LastImage = image; m_LastBytesPerRow = bytesPerRow; IqImageRawData = raw;
            return new IqImageEventArgs(image);
        }

        /// <summary>
        /// Retrieves information about the IqImage Capture operation.
        /// </summary>
        /// <param name="Rows">The number of rows in the Image object.</param>
        /// <param name="Columns">The number of columns in the Image object.</param>
        /// <param name="BytesPerRow">The number of bytes per row in the Image object.</param>
        /// <exclude/>
        public void GetLastImageSize(ref short Rows, ref short Columns, ref int BytesPerRow) {
            Rows = (short)m_LastImage.Height; Columns = (short)m_LastImage.Width; BytesPerRow = m_LastBytesPerRow;
        }

        /// <summary>
        /// Saves the last captured IQImage to a file, IqImage.bmp or IqImage.jpg in the personal folder (My Documents).
        /// </summary>
        /// <param name="SaveImageFormat">Identifies the file format to store the captured image.</param>
        /// <exclude/>
        public void SaveLastImage(SaveImageFormat SaveImageFormat) {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            if (SaveImageFormat == SaveImageFormat.Jpeg) m_LastImage.Save(Path.Combine(folder, "IqImage.jpg"), ImageFormat.Jpeg);
            else m_LastImage.Save(Path.Combine(folder, "IqImage.bmp"), ImageFormat.Bmp);
        }

        /// <summary>
        /// Constructor of IQImageDescriptors class.
        /// </summary>
        public class IqImageDescriptors {
            internal readonly int Rows, Columns, RowsPerTransfer, RowOffset, ColumnOffset, DownsampleRatio;
            internal readonly BitsPerPixel BitsPerPixel = BitsPerPixel.Eight;

            /// <summary>
            /// The engine's whole image, in one transfer, at 8 bits per pixel.
            /// </summary>
            /// <exclude/>
            public IqImageDescriptors() { Imager imager = new Imager(); Rows = imager.Rows; Columns = imager.Columns; RowsPerTransfer = Rows; DownsampleRatio = 1; }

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
            public IqImageDescriptors(int Rows, int Columns, int RowsPerTransfer, int RowOffset, int ColumnOffset, int DownsampleRatio) : this(Rows, Columns, RowsPerTransfer, RowOffset, ColumnOffset, DownsampleRatio, BitsPerPixel.Eight) {}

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
            public IqImageDescriptors(int Rows, int Columns, int RowsPerTransfer, int RowOffset, int ColumnOffset, int DownsampleRatio, BitsPerPixel BitsPerPixel) {
                this.Rows = Rows; this.Columns = Columns; this.RowsPerTransfer = RowsPerTransfer; this.RowOffset = RowOffset; this.ColumnOffset = ColumnOffset; this.DownsampleRatio = DownsampleRatio; this.BitsPerPixel = BitsPerPixel;
            }
        }

        /// <summary>
        /// Constructor of CenteringWindow class.
        /// </summary>
        public class CenteringWindow {
            /// <exclude/>
            public CenteringWindow() {}

            /// <exclude/>
            public CenteringWindow(int MinLeft, int MinTop, int MaxRight, int MaxBottom) { this.MinLeft = MinLeft; this.MinTop = MinTop; this.MaxRight = MaxRight; this.MaxBottom = MaxBottom; }

            /// <summary>
            /// The left edge of the window.
            /// </summary>
            public int MinLeft { get; internal set; }

            /// <summary>
            /// The top edge of the window.
            /// </summary>
            public int MinTop { get; internal set; }

            /// <summary>
            /// The right edge of the window.
            /// </summary>
            public int MaxRight { get; internal set; }

            /// <summary>
            /// The bottom edge of the window.
            /// </summary>
            public int MaxBottom { get; internal set; }
        }

        /// <summary>
        /// Provides various information for DecodeEvent.
        /// </summary>
        public class DecodeEventArgs : System.EventArgs {
            /// <exclude/>
            public DecodeEventArgs() {}

            internal DecodeEventArgs(ResultCodes ResultCode, byte[] RawData, char CodeId, char AimId, char AimModifier) {
                this.ResultCode = ResultCode;
                if (ResultCode != ResultCodes.Success) { DecodeException = new DecodeException(ResultCode); Exception = DecodeException; return; }
                this.RawData = RawData; Length = RawData.Length; Message = Encoding.Default.GetString(RawData);
                this.CodeId = CodeId.ToString(); this.AimId = AimId.ToString(); this.AimModifier = AimModifier.ToString();
            }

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

            internal MultiDecodeEventArgs(ResultCodes ResultCode, byte[] RawData, char CodeId, char AimId, char AimModifier) : base(ResultCode, RawData, CodeId, AimId, AimModifier) {}
        }

        /// <summary>
        /// Provides various information for IqImageEvent.
        /// </summary>
        public class IqImageEventArgs : DecodeAssembly.DecodeEventArgs {
            /// <exclude/>
            public IqImageEventArgs() : base() {}

            internal IqImageEventArgs(System.Drawing.Image IqImage) : base() { this.IqImage = IqImage; }

            internal IqImageEventArgs(ResultCodes ResultCode) : base(ResultCode, null, '\0', '\0', '\0') {}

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

            internal DecodeException(ResultCodes ResultCode) : base("The decoder returned " + ResultCode + ".") { this.ResultCode = ResultCode; }
        }

    /// <summary>
    /// The sections of an ExM file.
    /// </summary>
    public enum ExmDecodeSection { DecodeSettings = 1, Symbologies = 2, Both = 3 }

    /// <summary>
    /// The image exposure time modes.
    /// </summary>
    public enum ExposureMode { }

    /// <summary>
    /// The configuration modes for exposure time.
    /// </summary>
    public enum ExposureSettingsMode { }

    /// <summary>
    /// One image, or images until the capture is cancelled.
    /// </summary>
    public enum IqImageCaptureChoice { Snapshot, Continuous }

    /// <summary>
    /// The file formats a captured image is saved in.
    /// </summary>
    public enum SaveImageFormat { Bmp, Jpeg }

    /// <summary>
    /// The bits per pixel of a captured image.
    /// </summary>
    public enum BitsPerPixel { One = 1, Eight = 8 }
    #endregion
}
