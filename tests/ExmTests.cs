/*
 * Configures a decoder from an ExM text written into the device folder, then reads the outcome
 * back from the device. A fresh SymbologyConfigurator gives each symbology's current values. The
 * tests cover applying both sections, applying one section while the other stays as it was, and a
 * missing file. In the last case, the FileNotFoundException from the configurator's file read
 * reaches the caller.
 */
using System.IO;
using MiveRix.Embedded.Decoding;
using Xunit;
using Symbologies = MiveRix.Embedded.Decoding.SymbologyConfigurator.Symbologies;

namespace MiveRix.Embedded.Tests
{
    public class ExmTests
    {
        /// <summary>
        /// A comment line and a blank line are skipped. Code39 gets CheckEnable alone, without
        /// Enable, and Code128 is limited to 3 to 6 characters. ScanTimeout=30 keeps a missed scan
        /// short.
        /// </summary>
        private const string Exm = "; decode settings, then symbologies\n[DecodeSettings]\nScanTimeout=30\nPrintWeight=6\nDecodeMode=ALD\n\n" +
                                   "[Symbologies]\nCode39.Flags=CheckEnable\nCode128.MinLength=3\nCode128.MaxLength=6\n";

        /// <summary>
        /// A new configurator reading the Current setup returns what the device holds now, not
        /// values cached in an earlier object.
        /// </summary>
        private static SymbologyConfigurator Current(Symbologies Symbology)
        {
            SymbologyConfigurator config = new SymbologyConfigurator(Symbology);
            config.ReadConfig(DecodeAssembly.SetupTypes.Current);
            return config;
        }

        [Fact]
        public void BothSectionsConfigureTheDecoder()
        {
            using (DeviceFolder device = new DeviceFolder("", "Code39 AB12", "Code128 ABCD"))
            {
                File.WriteAllText(device.FileNamed("scanner.exm"), Exm);
                DecodeAssembly decoder = new DecodeAssembly();
                decoder.ConfigureFromExm(ref decoder, device.FileNamed("scanner.exm"), ExmDecodeSection.Both);

                Assert.Equal(30, decoder.ScanTimeout);
                Assert.Equal(6, decoder.PrintWeight);
                Assert.Equal(DecodeAssembly.DecodeModes.ALD, decoder.DecodeMode);
                Assert.Equal(SymbologyConfigurator.SymbologyFlags.CheckEnable, Current(Symbologies.Code39).Flags);
                Assert.Equal(3, Current(Symbologies.Code128).MinLength);
                Assert.Equal(6, Current(Symbologies.Code128).MaxLength);

                // The Code39 barcode AB12 is missed because its flags lack Enable. ABCD has 4
                // characters, inside 3 to 6, and is read.
                Assert.Equal(DecodeAssembly.ResultCodes.NoDecode, DeviceFolder.Scan(decoder).ResultCode);
                Assert.Equal("ABCD", DeviceFolder.Scan(decoder).Message);
                decoder.Dispose();
            }
        }

        [Fact]
        public void OneSectionLeavesTheOtherAsItWas()
        {
            using (DeviceFolder device = new DeviceFolder())
            {
                File.WriteAllText(device.FileNamed("scanner.exm"), Exm);
                DecodeAssembly decoder = new DecodeAssembly();
                // Values before any ExM is applied, to show later which section changed what.
                int timeout = decoder.ScanTimeout, max = Current(Symbologies.Code128).MaxLength;

                decoder.ConfigureFromExm(ref decoder, device.FileNamed("scanner.exm"), ExmDecodeSection.Symbologies);
                // Applying only Symbologies leaves ScanTimeout as it was, while Code128's maximum
                // becomes 6.
                Assert.Equal(timeout, decoder.ScanTimeout);
                Assert.Equal(6, Current(Symbologies.Code128).MaxLength);

                // Resets every symbology first, so the next step can show that applying
                // DecodeSettings does not write the file's symbology lines back.
                decoder.SetSymbologyDefaults(Symbologies.All);
                decoder.ConfigureFromExm(ref decoder, device.FileNamed("scanner.exm"), ExmDecodeSection.DecodeSettings);
                Assert.Equal(30, decoder.ScanTimeout);
                Assert.Equal(max, Current(Symbologies.Code128).MaxLength);
                // Code39 keeps its default Enable, since the CheckEnable line belongs to the
                // section not applied.
                Assert.Equal(SymbologyConfigurator.SymbologyFlags.Enable, Current(Symbologies.Code39).Flags);
                decoder.Dispose();
            }
        }

        [Fact]
        public void MissingFileFails()
        {
            using (DeviceFolder device = new DeviceFolder())
            {
                DecodeAssembly decoder = new DecodeAssembly();
                // The file does not exist. The configurator's File.ReadAllLines throws, and the
                // exception is rethrown unchanged.
                Assert.Throws<FileNotFoundException>(() => decoder.ConfigureFromExm(ref decoder, device.FileNamed("none.exm"), ExmDecodeSection.Both));
                decoder.Dispose();
            }
        }
    }
}
