namespace MiveRix.Embedded.Decoding {

    #region Declarations required by both C# and NS Code

    /// <summary>
    /// Provides a non-visual design time and Runtime component interface for handheld barcode scanning on Pocket PC devices.
    /// </summary>
    [
    Microsoft.CompactFramework.Design.ToolboxBitmap("MiveRix.Embedded.Decoding.DecodeComponent.bmp"),
    System.ComponentModel.DefaultEventAttribute("DecodeEvent"),
    Microsoft.CompactFramework.Design.DesktopCompatible(true),
    System.ComponentModel.Description("Provides design time support for base decoding functionality.")
    ]
    public partial class DecodeComponent : System.ComponentModel.Component {
    }
    #endregion
}
