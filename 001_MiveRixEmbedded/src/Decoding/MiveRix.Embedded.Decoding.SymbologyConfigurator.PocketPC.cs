namespace MiveRix.Embedded.Decoding {

    #region Declarations required by both C# and NS Code

    /// <summary>
    /// Provides properties and methods used to configure barcode symbology parameters.
    /// </summary>
    public class SymbologyConfigurator {
        /// <exclude/>
        public SymbologyConfigurator(Symbology Symbology) {}

        /// <summary>
        /// References the behavioral flags for the current symbology.  Used with SetWord and GetWord.
        /// </summary>
        public SymbologyFlags Flags { set { } }

        /// <summary>
        /// References the mask feature for enabling or disabling individual flags.  Used with SetWord and GetWord.
        /// </summary>
        public SymbologyMask Mask { set { } }

        /// <summary>
        /// References the maximum barcode length for a decode operation.  Used with SetLong and GetLong.
        /// </summary>
        public int MaxLength { set { } }

        /// <summary>
        /// References the miminum barcode length for a decode operation.  Used with SetLong and GetLong.
        /// </summary>
        public int MinLength { set { } }

        /// <summary>
        /// Identifies the symbology currently being configured.
        /// </summary>
        public Symbology Symbology { get; }

        /// <summary>
        /// Identifies the type of the current symbology.  Used with SetWord and GetWord.
        /// </summary>
        public SymbologyConfigurationType SymbologyConfigurationType { get; }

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

        /// <exclude/>
        public virtual void GetMinMaxLengthLimits(ref int MinLength, ref int MaxLength) {}

        /// <exclude/>
        public void ReadConfig(CenteringWindowMode ConfigMode) {}

        /// <exclude/>
        public void SetToDefaults() {}

        /// <exclude/>
        public void WriteConfig() {}
    }
    #endregion
}
