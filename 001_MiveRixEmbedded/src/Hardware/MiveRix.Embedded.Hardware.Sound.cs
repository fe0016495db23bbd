namespace MiveRix.Embedded.Hardware {

    #region Declarations required by both C# and NS Code

    /// <summary>
    /// Controls the playing of sounds.
    /// </summary>
    public class Sound {
        /// <summary>
        /// Identifies the duration (ms) of a failure beep.
        /// </summary>
        public int BeepFailureDuration { set { } }

        /// <summary>
        /// Identifies the frequency (Hz) of a failure beep.
        /// </summary>
        public int BeepFailureFrequency { set { } }

        /// <summary>
        /// Identifies the duration (ms) of a success beep.
        /// </summary>
        public int BeepSuccessDuration { set { } }

        /// <summary>
        /// Identifies the frequency (Hz) of a success beep.
        /// </summary>
        public int BeepSuccessFrequency { set { } }

        /// <summary>
        /// Plays a tone and, optionally, warbles.
        /// </summary>
        /// <param name="BeepType">Identifies the frequency and duration to be used.</param>
        /// <param name="Warbles">Identifies whether to warble.</param>
        /// <exclude/>
        public void Play(BeepType BeepType, bool Warbles) {}

        /// <summary>
        /// Plays a WAV file.
        /// </summary>
        /// <param name="WavFile">Path and filename to the WAV file.</param>
        /// <param name="Blocking">Play synchronously?</param>
        /// <exclude/>
        public void Play(string WavFile, bool Blocking) {}
    }
    #endregion
}
