using System.Runtime.InteropServices;
using MiveRix.Embedded.Decoding;

namespace MiveRix.Embedded.Hardware {

    #region Declarations required by both C# and NS Code

    /// <summary>
    /// Provides the means for interfacing with the imager engine hardware.
    /// </summary>
    public class Imager {
        [DllImport("Decoder.dll", EntryPoint = "decGetEngineInfo", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern DecodeAssembly.ResultCodes hhpdecGetEngineInfo(ref int EngineType, ref int EngineId, ref int Rows, ref int Columns, ref int BitsPerPixel, ref int Rotation);

        /// <summary>
        /// Reads the engine's facts from the decoder.
        /// </summary>
        internal Imager() {
            int type = 0, id = 0, rows = 0, columns = 0, bits = 0, rotation = 0;
            DecodeAssembly.LastDecodeResult(hhpdecGetEngineInfo(ref type, ref id, ref rows, ref columns, ref bits, ref rotation));
            EngineType = (EngineTypes)type; EngineId = (EngineIds)id; Rows = rows; Columns = columns; BitsPerPixel = bits; Rotation = rotation;
        }

        /// <summary>
        /// The kinds of scan engine.
        /// </summary>
        public enum EngineTypes { None, Imager, Laser }

        /// <summary>
        /// The model of the scan engine, as the decoder reports it.
        /// </summary>
        public enum EngineIds { }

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
