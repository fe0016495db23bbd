using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace MiveRix.Embedded.Hardware {

    #region Declarations required by both C# and NS Code

    /// <summary>
    /// Controls the playing of sounds.
    /// </summary>
    public class Sound {
        private const int SND_SYNC = 0x0000, SND_ASYNC = 0x0001, SND_MEMORY = 0x0004, SND_FILENAME = 0x20000;
        private const int SampleRate = 22050;
        private int m_FailureDuration = 500, m_FailureFrequency = 500, m_SuccessDuration = 100, m_SuccessFrequency = 2700;

        [DllImport("coredll.dll", EntryPoint = "PlaySoundW", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool PlaySound(byte[] Sound, IntPtr Module, int Flags);

        [DllImport("coredll.dll", EntryPoint = "PlaySoundW", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool PlaySound(string Sound, IntPtr Module, int Flags);

        /// <summary>
        /// The beeps a scan ends with.
        /// </summary>
        public enum SoundTypes { Success, Failure }

        /// <summary>
        /// Identifies the duration (ms) of a failure beep.
        /// </summary>
        public int BeepFailureDuration { set { m_FailureDuration = value; } }

        /// <summary>
        /// Identifies the frequency (Hz) of a failure beep.
        /// </summary>
        public int BeepFailureFrequency { set { m_FailureFrequency = value; } }

        /// <summary>
        /// Identifies the duration (ms) of a success beep.
        /// </summary>
        public int BeepSuccessDuration { set { m_SuccessDuration = value; } }

        /// <summary>
        /// Identifies the frequency (Hz) of a success beep.
        /// </summary>
        public int BeepSuccessFrequency { set { m_SuccessFrequency = value; } }

        /// <summary>
        /// Plays a tone and, optionally, warbles.
        /// </summary>
        /// <param name="BeepType">Identifies the frequency and duration to be used.</param>
        /// <param name="Warbles">Identifies whether to warble.</param>
        /// <exclude/>
        public void Play(SoundTypes BeepType, bool Warbles) {
            if (BeepType == SoundTypes.Success) PlaySound(Tone(m_SuccessFrequency, m_SuccessDuration, Warbles), IntPtr.Zero, SND_MEMORY | SND_SYNC);
            else PlaySound(Tone(m_FailureFrequency, m_FailureDuration, Warbles), IntPtr.Zero, SND_MEMORY | SND_SYNC);
        }

        // A 16-bit mono PCM WAV of the tone; a warble drops to half the frequency every other 50 ms.
        private static byte[] Tone(int Frequency, int Duration, bool Warbles) {
            int samples = SampleRate * Duration / 1000;
            MemoryStream stream = new MemoryStream();
            BinaryWriter wav = new BinaryWriter(stream);
            wav.Write(Encoding.ASCII.GetBytes("RIFF")); wav.Write(36 + samples * 2); wav.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
            wav.Write(16); wav.Write((short)1); wav.Write((short)1); wav.Write(SampleRate); wav.Write(SampleRate * 2); wav.Write((short)2); wav.Write((short)16);
            wav.Write(Encoding.ASCII.GetBytes("data")); wav.Write(samples * 2);
            double phase = 0;
            for (int i = 0; i < samples; i++) {
                bool low = Warbles && (i / (SampleRate / 20)) % 2 == 1;
                phase += 2 * Math.PI * (low ? Frequency / 2 : Frequency) / SampleRate;
                wav.Write((short)(Math.Sin(phase) * 16000));
            }
            return stream.ToArray();
        }

        /// <summary>
        /// Plays a WAV file.
        /// </summary>
        /// <param name="WavFile">Path and filename to the WAV file.</param>
        /// <param name="Blocking">Play synchronously?</param>
        /// <exclude/>
        public void Play(string WavFile, bool Blocking) { PlaySound(WavFile, IntPtr.Zero, SND_FILENAME | (Blocking ? SND_SYNC : SND_ASYNC)); }
    }
    #endregion
}
