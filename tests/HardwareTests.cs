/*
 * Checks the Sound, Imager, revision and Device parts against the device folder. Played sounds are
 * written to sound.wav, and device actions become lines in the log file. A generated beep is
 * checked through its WAV header and sign changes, a played file by its bytes, and the engine
 * values by the device file's contents. One test shows the aimer refused, with a plain Exception,
 * once the decoder is disposed.
 */
using System;
using System.IO;
using MiveRix.Embedded.Decoding;
using MiveRix.Embedded.Hardware;
using Xunit;

namespace MiveRix.Embedded.Tests
{
    public class HardwareTests
    {
        [Fact]
        public void SuccessBeepIsATuneOfTheSetFrequencyAndDuration()
        {
            using (DeviceFolder device = new DeviceFolder())
            {
                Sound sound = new Sound();
                sound.BeepSuccessFrequency = 1000;
                sound.BeepSuccessDuration = 200;
                sound.Play(Sound.SoundTypes.Success, false);

                byte[] wav = File.ReadAllBytes(device.FileNamed("sound.wav"));
                // The standard WAV header holds the sample rate at byte 24 and the data size at
                // byte 40. Dividing the size by 2 gives 16-bit samples, so samples times 1000 over
                // rate is the length in milliseconds.
                int rate = BitConverter.ToInt32(wav, 24), samples = BitConverter.ToInt32(wav, 40) / 2;
                Assert.Equal(200, samples * 1000 / rate);
                // A tone changes sign twice per cycle: 1000 Hz for 200 ms gives 200 cycles and 400
                // crossings, and 400 * 1000 / 2 / 200 = 1000. The range allows for integer
                // rounding.
                Assert.InRange(Crossings(wav) * 1000 / 2 / 200, 990, 1010);

                // A warble spends half the time at half the frequency: 800 and 400 Hz make 600 Hz.
                sound.BeepFailureFrequency = 800;
                sound.BeepFailureDuration = 400;
                sound.Play(Sound.SoundTypes.Failure, true);
                // At 600 Hz for 400 ms there are 240 cycles and 480 crossings, and 480 * 1000 / 2
                // / 400 = 600.
                Assert.InRange(Crossings(File.ReadAllBytes(device.FileNamed("sound.wav"))) * 1000 / 2 / 400, 590, 610);
            }
        }

        /// <summary>
        /// Counts sign changes between neighbouring 16-bit samples. Samples start at byte 44 after
        /// the standard header, so each sample from byte 46 on is compared with the one before it.
        /// </summary>
        private static int Crossings(byte[] Wav)
        {
            int crossings = 0;
            for (int i = 46; i < Wav.Length; i += 2)
            {
                if ((BitConverter.ToInt16(Wav, i) < 0) != (BitConverter.ToInt16(Wav, i - 2) < 0))
                    crossings++;
            }
            return crossings;
        }

        [Fact]
        public void PlayedWavFileArrivesWhole()
        {
            using (DeviceFolder device = new DeviceFolder())
            {
                byte[] content = new byte[20000];
                // A fixed seed gives the same 20000 bytes on every run.
                new Random(7).NextBytes(content);
                File.WriteAllBytes(device.FileNamed("alert.wav"), content);
                new Sound().Play(device.FileNamed("alert.wav"), true);
                // Play with a file name copies its bytes unchanged to sound.wav.
                Assert.Equal(content, File.ReadAllBytes(device.FileNamed("sound.wav")));
            }
        }

        [Fact]
        public void ImagerAndRevisionsReportTheEngine()
        {
            // The device file gives the engine's values, one Name=value per line. The asserts
            // below expect each one back through the matching property.
            using (new DeviceFolder("EngineType=2\nEngineId=7\nRows=480\nColumns=640\nBitsPerPixel=8\nRotation=90\n" +
                                    "DecoderRevision=4.2\nScanDriverRevision=1.7\n"))
            {
                DecodeAssembly decoder = new DecodeAssembly();
                Assert.Equal("4.2", decoder.DecoderRevision);
                Assert.Equal("1.7", decoder.ScanDriverRevision);
                // ApiRevision is the version of the assembly holding DecodeAssembly, not a value
                // from the device file.
                Assert.Equal(typeof(DecodeAssembly).Assembly.GetName().Version.ToString(), decoder.ApiRevision);
                Imager imager = new Imager();
                Assert.Equal(Imager.EngineTypes.Laser, imager.EngineType);
                Assert.Equal(7, (int)imager.EngineId);
                Assert.Equal(480, imager.Rows);
                Assert.Equal(640, imager.Columns);
                Assert.Equal(8, imager.BitsPerPixel);
                Assert.Equal(90, imager.Rotation);
                decoder.Dispose();
            }
        }

        [Fact]
        public void DeviceDrivesLedsVibratorAimerAndLightsAndRaisesDecoderErrors()
        {
            using (DeviceFolder device = new DeviceFolder())
            {
                DecodeAssembly decoder = new DecodeAssembly();
                decoder.Device.SetLED(Device.LedColor.Green, (int)Device.LedState.Blink);
                decoder.Device.VibratorOn(true);
                decoder.Device.AimerOn(true);
                decoder.Device.IlluminationOn(false);
                // Each call adds one line to the log, in call order. The vibrator call shows up as
                // led 0 on.
                Assert.Equal(new[] { "led 2 blink", "led 0 on", "aimer on", "lights off" }, device.Log);

                // A decoder that is no longer connected refuses the aimer.
                decoder.Dispose();
                // After Dispose the decoder is disconnected. The aimer call throws a plain
                // Exception whose message names the native call and the NotConnected code as a
                // number.
                Exception error = Assert.Throws<Exception>(() => decoder.Device.AimerOn(true));
                Assert.Equal("Error Invoking Decoder.decAimerOn : RC=" + (int)DecodeAssembly.ResultCodes.NotConnected, error.Message);
            }
        }
    }
}
