using System.Drawing;

namespace DaldeRia.Properties
{
    /// <summary>
    /// The file explorer's icons: blank placeholder images.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap folder { get { return new Bitmap(16, 16); } }
        internal static Bitmap imageres_dll_I001d_0409 { get { return new Bitmap(16, 16); } }
        internal static Bitmap Install { get { return new Bitmap(16, 16); } }
    }
}
