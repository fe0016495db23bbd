namespace MiveRix.Embedded.Hardware {

    #region Declarations required by both C# and NS Code

    /// <summary>
    /// Controls miscellaneous barcode supporting hardware devices.
    /// </summary>
    public class Device {
        /// <summary>
        /// Enable (ON) or Disable (OFF) the vibrator.
        /// </summary>
        /// <param name="Enable">ON - enabled; OFF - disabled.</param>
        /// <exclude/>
        public void VibratorOn(bool Enable) {}

        /// <summary>
        /// Enables (ON) or disables (OFF) the aimer.
        /// </summary>
        /// <param name="Enable">ON - enabled; OFF - disabled.</param>
        /// <exclude/>
        public void AimerOn(bool Enable) {}

        /// <summary>
        /// Enables (ON) or disables (OFF) the illumination.
        /// </summary>
        /// <param name="Enable">ON - enabled; OFF - disabled.</param>
        /// <exclude/>
        public void IlluminationOn(bool Enable) {}
        /// <exclude/>
        public Device() {}
    }
    #endregion
}
