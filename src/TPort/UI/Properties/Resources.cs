// The images the designers and views of this namespace read. The original art is not in the tree, so each
// one is a blank 16x16 placeholder.
using System.Drawing;

namespace TPort.UI.Properties
{
    internal static class Resources
    {
        internal static Bitmap check => new Bitmap(16, 16);
        internal static Bitmap delete => new Bitmap(16, 16);
        internal static Bitmap find => new Bitmap(16, 16);
        internal static Bitmap brush2 => new Bitmap(16, 16);
        internal static Bitmap plug_lan => new Bitmap(16, 16);
        internal static Bitmap address_book_edit => new Bitmap(16, 16);
        internal static Bitmap client_network => new Bitmap(16, 16);
        internal static Bitmap table_column => new Bitmap(16, 16);
    }
}
