namespace MiveRix.Embedded.Hardware {

    #region Declarations required by both C# and NS Code

    /// <summary>
    /// Provides the means for interfacing with the imager engine hardware.
    /// </summary>
    public class Imager {
        /// <summary>
        /// Identifies the bits per pixel (quantization) for each gray level of the captured image.
        /// </summary>
        public int BitsPerPixel { get; }

        /// <summary>
        /// Identifies the number of columns in the captured image.
        /// </summary>
        public int Columns { get; }

        /// <summary>
        /// Get-only. It is kept separate from EngineType, which has its own enum, so an id and a
        /// type are two distinct readings of the engine.
        /// </summary>
        public EngineIds EngineId { get; }

        /// <summary>
        /// Identifies the type of engine being used.
        /// </summary>
        public EngineTypes EngineType { get; }

        /// <summary>
        /// Identifies the image rotation:  IF image is square measures in degrees, IF not square measures in quadrants.
        /// </summary>
        public int Rotation { get; }

        /// <summary>
        /// Identifies the number of rows in the captured image.
        /// </summary>
        public int Rows { get; }
    }
    #endregion
}
