/*
 * Exercises DecodeAssembly, SymbologyConfigurator and DecodeComponent, each test inside a fresh
 * DeviceFolder whose barcodes file lists the barcodes presented in order, one symbology name and
 * message per line. Scans and image captures report through events, so handlers add each argument
 * to a BlockingCollection, and DeviceFolder.Next or DeviceFolder.Scan waits up to five seconds for
 * it. Settings written through one object are checked by reading them back through another, and
 * device actions by the folder's log file. Every test that opens a decoder disposes it inside its
 * using block, before the folder is deleted.
 */
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.IO;
using System.Threading;
using MiveRix.Embedded.Decoding;
using Xunit;
using Symbologies = MiveRix.Embedded.Decoding.SymbologyConfigurator.Symbologies;

namespace MiveRix.Embedded.Tests
{
    public class DecodingTests
    {
        [Fact]
        public void ScanBarcodeReadsThePresentedBarcode()
        {
            // An empty device file and a single Code128 barcode, so the one scan can only read
            // ABC-123.
            using (new DeviceFolder("", "Code128 ABC-123"))
            {
                DecodeAssembly decoder = new DecodeAssembly();
                DecodeAssembly.DecodeEventArgs read = DeviceFolder.Scan(decoder);
                Assert.Equal(DecodeAssembly.ResultCodes.Success, read.ResultCode);
                Assert.Equal("ABC-123", read.Message);
                Assert.Equal("j", read.CodeId);
                Assert.Equal("C", read.AimId);
                // Length counts the characters of the message: ABC-123 has 7.
                Assert.Equal(7, read.Length);
                // By the time the read has been reported, the scan has already ended.
                Assert.False(decoder.ScanInProgress);
                decoder.Dispose();
            }
        }

        [Fact]
        public void BarcodeOfADisabledSymbologyIsNotRead()
        {
            // The Code39 barcode comes first, so the first scan meets the disabled symbology.
            using (new DeviceFolder("", "Code39 AB12", "Code128 CD34"))
            {
                DecodeAssembly decoder = new DecodeAssembly();
                // A short timeout makes the missed scan end and report quickly instead of holding
                // the test.
                decoder.ScanTimeout = 50;
                decoder.EnableSymbology(Symbologies.Code39, false);
                DecodeAssembly.DecodeEventArgs missed = DeviceFolder.Scan(decoder);
                Assert.Equal(DecodeAssembly.ResultCodes.NoDecode, missed.ResultCode);
                // A failed read carries the same result code twice: on the argument and on its
                // DecodeException. The argument has no message.
                Assert.Equal(DecodeAssembly.ResultCodes.NoDecode, missed.DecodeException.ResultCode);
                Assert.Null(missed.Message);
                // The second scan reads the next barcode, CD34. The Code39 one was used up by the
                // missed scan rather than offered again.
                Assert.Equal("CD34", DeviceFolder.Scan(decoder).Message);
                decoder.Dispose();
            }
        }

        [Fact]
        public void CancelEndsARunningScan()
        {
            // No barcodes are presented, so the scan can only end by timeout or cancel.
            using (new DeviceFolder())
            {
                DecodeAssembly decoder = new DecodeAssembly();
                // 60 seconds is far past Next's five-second wait, so the Cancelled event can only
                // come from CancelScanBarcode.
                decoder.ScanTimeout = 60000;
                BlockingCollection<DecodeAssembly.DecodeEventArgs> reads = new BlockingCollection<DecodeAssembly.DecodeEventArgs>();
                decoder.DecodeEvent += (sender, e) => reads.Add(e);
                decoder.ScanBarcode();
                // ScanBarcode returns while the scan is still running, which is why the read is
                // awaited through the event.
                Assert.True(decoder.ScanInProgress);
                decoder.CancelScanBarcode();
                Assert.Equal(DecodeAssembly.ResultCodes.Cancelled, DeviceFolder.Next(reads).ResultCode);
                decoder.Dispose();
            }
        }

        [Fact]
        public void MultiScanReportsEachBarcodeThenEndsAfterTheNoReadsInARow()
        {
            // Reads follow the list order: A1 is read, X fails (EAN8 disabled), B2 is read, Y
            // fails, C3 is read. Each failure is followed by a read, so two failures never come in
            // a row until the list is empty. The two empty attempts after C3 then end the scan.
            using (new DeviceFolder("", "Code128 A1", "EAN8 X", "QR B2", "EAN8 Y", "Code39 C3"))
            {
                DecodeAssembly decoder = new DecodeAssembly();
                decoder.ScanTimeout = 20;
                decoder.EnableSymbology(Symbologies.EAN8, false);
                BlockingCollection<DecodeAssembly.MultiDecodeEventArgs> reads = new BlockingCollection<DecodeAssembly.MultiDecodeEventArgs>();
                decoder.MultiDecodeEvent += (sender, e) => reads.Add(e);
                decoder.ScanMultipleBarcodes(2, 0);
                Assert.Equal("A1", DeviceFolder.Next(reads).Message);
                // The second read is the QR barcode B2, reported by its code id.
                Assert.Equal("s", DeviceFolder.Next(reads).CodeId);
                Assert.Equal("C3", DeviceFolder.Next(reads).Message);
                // Waits at most 100 times 20 ms, two seconds, for the multi-scan to stop on its
                // own.
                for (int i = 0; i < 100 && decoder.ScanInProgress; i++)
                    Thread.Sleep(20);
                Assert.False(decoder.ScanInProgress);
                // No more reads were reported: the EAN8 barcodes and the empty attempts raised no
                // MultiDecodeEvent.
                Assert.Empty(reads);
                decoder.Dispose();
            }
        }

        [Fact]
        public void WrittenLengthsAreReadBackAndRefuseALongerBarcode()
        {
            // The first barcode has 10 characters and the second 5, one on each side of the
            // maximum written below.
            using (new DeviceFolder("", "Code128 0123456789", "Code128 01234"))
            {
                DecodeAssembly decoder = new DecodeAssembly();
                decoder.ScanTimeout = 20;
                SymbologyConfigurator written = new SymbologyConfigurator(Symbologies.Code128);
                written.MinLength = 2;
                written.MaxLength = 8;
                // Only MinLength and MaxLength are set before the write. Reading back through a
                // second configurator shows they reached the device and were not just kept in this
                // object.
                written.WriteConfig();

                SymbologyConfigurator read = new SymbologyConfigurator(Symbologies.Code128);
                read.ReadConfig(DecodeAssembly.SetupTypes.Current);
                Assert.Equal(2, read.MinLength);
                Assert.Equal(8, read.MaxLength);
                int min = 0, max = 0;
                read.GetMinMaxLengthLimits(ref min, ref max);
                // The limits are the symbology's allowed range, 1 to 80, not the 2 and 8 just
                // written.
                Assert.Equal(new[] { 1, 80 }, new[] { min, max });
                // 0123456789 is 10 characters, over the maximum of 8, so it is not decoded. 01234
                // is 5, inside 2 to 8, and is read.
                Assert.Equal(DecodeAssembly.ResultCodes.NoDecode, DeviceFolder.Scan(decoder).ResultCode);
                Assert.Equal("01234", DeviceFolder.Scan(decoder).Message);
                decoder.Dispose();
            }
        }

        [Fact]
        public void LengthOfAFlagsOnlySymbologyIsUnsupported()
        {
            using (new DeviceFolder())
            {
                DecodeAssembly decoder = new DecodeAssembly();
                SymbologyConfigurator ean = new SymbologyConfigurator(Symbologies.EAN13);
                // EAN13 has no settable length, so the setter throws at once with UnSupported
                // instead of waiting for WriteConfig.
                DecodeException error = Assert.Throws<DecodeException>(() => ean.MaxLength = 10);
                Assert.Equal(DecodeAssembly.ResultCodes.UnSupported, error.ResultCode);
                decoder.Dispose();
            }
        }

        [Fact]
        public void SetToDefaultsRestoresTheSymbology()
        {
            using (new DeviceFolder())
            {
                DecodeAssembly decoder = new DecodeAssembly();
                SymbologyConfigurator config = new SymbologyConfigurator(Symbologies.Code39);
                // The starting lengths are captured first, so the restore can be compared against
                // them without knowing the default numbers.
                int min = config.MinLength, max = config.MaxLength;
                config.Flags = SymbologyConfigurator.SymbologyFlags.CheckEnable;
                config.MinLength = 5;
                config.WriteConfig();

                // SetToDefaults is followed by a fresh ReadConfig, so the asserts check what the
                // device now holds, not the object's own fields.
                config.SetToDefaults();
                config.ReadConfig(DecodeAssembly.SetupTypes.Current);
                // The defaults bring back Enable, replacing the CheckEnable written above.
                Assert.Equal(SymbologyConfigurator.SymbologyFlags.Enable, config.Flags);
                Assert.Equal(min, config.MinLength);
                Assert.Equal(max, config.MaxLength);
                decoder.Dispose();
            }
        }

        [Fact]
        public void DecodeSettingsComeBackFromTheDevice()
        {
            using (DeviceFolder device = new DeviceFolder())
            {
                DecodeAssembly decoder = new DecodeAssembly();
                decoder.DecodeMode = DecodeAssembly.DecodeModes.ALD;
                decoder.LinearRange = 5;
                decoder.PrintWeight = 6;
                decoder.ScanningLightsMode = DecodeAssembly.ScanningLightsModes.IlluminationOnly;
                decoder.ScanTimeout = 1234;

                // A second decoder sees every value set on the first, so these settings live on
                // the device and not in the DecodeAssembly instance.
                DecodeAssembly other = new DecodeAssembly();
                Assert.Equal(DecodeAssembly.DecodeModes.ALD, other.DecodeMode);
                Assert.Equal(5, other.LinearRange);
                Assert.Equal(6, other.PrintWeight);
                Assert.Equal(DecodeAssembly.ScanningLightsModes.IlluminationOnly, other.ScanningLightsMode);
                Assert.Equal(1234, other.ScanTimeout);

                decoder.SetExposureSettings((ExposureSettingsMode)1, 20);
                // The log holds only this line: the property sets above add no entries, and the
                // exposure call logs its mode and time.
                Assert.Equal(new[] { "exposure mode 1 time 20" }, device.Log);
                other.Dispose();
                decoder.Dispose();
            }
        }

        [Fact]
        public void OcrAndCenteringWindowComeBack()
        {
            using (new DeviceFolder())
            {
                DecodeAssembly decoder = new DecodeAssembly();
                decoder.SetOcr(SymbologyConfigurator.OCRFonts.B, "$12?4", "G", "H", "C");
                SymbologyConfigurator.OCRFonts font = SymbologyConfigurator.OCRFonts.Disabled;
                string template = null, start = null, stop = null, user = null;
                decoder.GetOcr(ref font, ref template, ref start, ref stop, ref user);
                Assert.Equal(SymbologyConfigurator.OCRFonts.B, font);
                // Each OCR string comes back unchanged in its own position: template, start, stop
                // and user.
                Assert.Equal(new[] { "$12?4", "G", "H", "C" }, new[] { template, start, stop, user });

                decoder.SetDecodeCenteringWindow(DecodeAssembly.SetupTypes.Current, true, new DecodeAssembly.CenteringWindow(10, 20, 30, 40));
                bool permanent = false;
                DecodeAssembly.CenteringWindow window = new DecodeAssembly.CenteringWindow();
                // The window is passed without ref and still comes back filled, so the call writes
                // into the object it is given.
                decoder.GetDecodeCenteringWindow(DecodeAssembly.SetupTypes.Current, ref permanent, window);
                Assert.True(permanent);
                Assert.Equal(new[] { 10, 20, 30, 40 }, new[] { window.MinLeft, window.MinTop, window.MaxRight, window.MaxBottom });
                decoder.Dispose();
            }
        }

        [Fact]
        public void CapturedImageHasTheAskedSizeAndIsSaved()
        {
            using (new DeviceFolder())
            {
                DecodeAssembly decoder = new DecodeAssembly();
                BlockingCollection<DecodeAssembly.IqImageEventArgs> images = new BlockingCollection<DecodeAssembly.IqImageEventArgs>();
                decoder.IqImageEvent += (sender, e) => images.Add(e);
                // The descriptors ask for 40 rows and 60 columns, as the size checks below
                // confirm.
                decoder.CaptureIqImage(IqImageCaptureChoice.Snapshot, new DecodeAssembly.IqImageDescriptors(40, 60, 40, 0, 0, 1));
                // Size is width by height, so 60 columns by 40 rows. The raw data holds one byte
                // per pixel: 40 times 60 is 2400 bytes, 60 to a row.
                Assert.Equal(new Size(60, 40), DeviceFolder.Next(images).IqImage.Size);
                Assert.Equal(40 * 60, decoder.IqImageRawData.Length);
                short rows = 0, columns = 0;
                int bytesPerRow = 0;
                decoder.GetLastImageSize(ref rows, ref columns, ref bytesPerRow);
                Assert.Equal(new[] { 40, 60, 60 }, new[] { (int)rows, columns, bytesPerRow });

                // SaveLastImage writes to the Personal folder, not the device folder, so the test
                // deletes the file itself.
                string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "IqImage.bmp");
                decoder.SaveLastImage(SaveImageFormat.Bmp);
                // The Bitmap is disposed before File.Delete because it keeps the file open while
                // in use.
                using (Bitmap saved = new Bitmap(file))
                {
                    Assert.Equal(new Size(60, 40), saved.Size);
                    Assert.Equal(Color.FromArgb(0x80, 0x80, 0x80).ToArgb(), saved.GetPixel(30, 20).ToArgb());
                }
                File.Delete(file);
                decoder.Dispose();
            }
        }

        [Fact]
        public void RefusedCaptureIsReportedOnceAndALaterCaptureWorks()
        {
            using (new DeviceFolder())
            {
                DecodeAssembly decoder = new DecodeAssembly();
                BlockingCollection<DecodeAssembly.IqImageEventArgs> images = new BlockingCollection<DecodeAssembly.IqImageEventArgs>();
                decoder.IqImageEvent += (sender, e) => images.Add(e);
                // Zero rows and columns are refused. Even in Continuous mode the refusal is
                // reported once, with no image.
                decoder.CaptureIqImage(IqImageCaptureChoice.Continuous, new DecodeAssembly.IqImageDescriptors(0, 0, 0, 0, 0, 1));
                DecodeAssembly.IqImageEventArgs refused = DeviceFolder.Next(images);
                Assert.Equal(DecodeAssembly.ResultCodes.InvalidParameter, refused.ResultCode);
                Assert.Equal(DecodeAssembly.ResultCodes.InvalidParameter, refused.DecodeException.ResultCode);
                Assert.Null(refused.IqImage);
                // Waits 200 ms to show that no further events follow the single refusal.
                Thread.Sleep(200);
                Assert.Empty(images);

                // After a refusal the decoder still takes a new capture, here 8 rows by 16
                // columns.
                decoder.CaptureIqImage(IqImageCaptureChoice.Snapshot, new DecodeAssembly.IqImageDescriptors(8, 16, 8, 0, 0, 1));
                Assert.Equal(new Size(16, 8), DeviceFolder.Next(images).IqImage.Size);
                decoder.Dispose();
            }
        }

        [Fact]
        public void ContinuousCaptureRunsUntilCancelled()
        {
            using (new DeviceFolder())
            {
                DecodeAssembly decoder = new DecodeAssembly();
                BlockingCollection<DecodeAssembly.IqImageEventArgs> images = new BlockingCollection<DecodeAssembly.IqImageEventArgs>();
                decoder.IqImageEvent += (sender, e) => images.Add(e);
                decoder.CaptureIqImage(IqImageCaptureChoice.Continuous, new DecodeAssembly.IqImageDescriptors(8, 16, 8, 0, 0, 1, BitsPerPixel.One));
                // Two images must arrive before the cancel, which shows the capture repeats on its
                // own.
                DeviceFolder.Next(images);
                DeviceFolder.Next(images);
                decoder.CancelCaptureIqImage();
                // Images already on their way may land after the cancel, so the collection is
                // drained after a pause. A second pause then shows no new image comes.
                Thread.Sleep(200);
                while (images.TryTake(out _)) { }
                Thread.Sleep(200);
                Assert.Empty(images);
                decoder.Dispose();
            }
        }

        [Fact]
        public void DesignerKeepsTheChosenValuesWithoutADecoder()
        {
            // Off WinCE the component has no decoder, as in the desktop designer.
            DecodeComponent component = new DecodeComponent();
            // The site reports DesignMode true and offers no services, as a designer would.
            component.Site = new DesignerSite();
            component.LinearRange = 5;
            component.PrintWeight = 6;
            component.ScanTimeout = 1000;
            component.ScanningLightsMode = DecodeAssembly.ScanningLightsModes.AimerOnly;
            // Each value set comes back through its getter, with no decoder behind the component.
            Assert.Equal(5, component.LinearRange);
            Assert.Equal(6, component.PrintWeight);
            Assert.Equal(1000, component.ScanTimeout);
            Assert.Equal(DecodeAssembly.ScanningLightsModes.AimerOnly, component.ScanningLightsMode);
        }

        /// <summary>
        /// The smallest ISite the component accepts: DesignMode is true, Component and Container
        /// are null and GetService finds nothing.
        /// </summary>
        private class DesignerSite : System.ComponentModel.ISite
        {
            public System.ComponentModel.IComponent Component { get { return null; } }
            public System.ComponentModel.IContainer Container { get { return null; } }
            public bool DesignMode { get { return true; } }
            public string Name { get; set; }
            public object GetService(Type serviceType) { return null; }
        }
    }
}
