// The images the designers and views of this namespace read. The original art is not in the tree, so each
// one is a blank 16x16 placeholder.
using System.Drawing;

namespace DeviceControlLibrary1.Properties
{
    internal static class Resources
    {
        internal static Bitmap edit => new Bitmap(16, 16);
    }
}
