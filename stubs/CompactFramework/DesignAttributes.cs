// Stand-in for the Compact Framework's design-time attributes in Microsoft.CompactFramework.Design
// (no registry serves that assembly): they carry what the designer reads and nothing more.
using System;

namespace Microsoft.CompactFramework.Design
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ToolboxBitmapAttribute : Attribute
    {
        public ToolboxBitmapAttribute(string ImageName)
        {
            this.ImageName = ImageName;
        }

        public string ImageName { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DesktopCompatibleAttribute : Attribute
    {
        public DesktopCompatibleAttribute(bool Compatible)
        {
            this.Compatible = Compatible;
        }

        public bool Compatible { get; }
    }
}
