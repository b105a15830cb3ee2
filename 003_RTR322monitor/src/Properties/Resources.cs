using System.Drawing;

namespace RTR322monitor.Properties
{
    /// <summary>
    /// The images the forms show. The original images are not here: each is a blank placeholder.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap error { get { return new Bitmap(32, 32); } }
        internal static Bitmap openHS { get { return new Bitmap(16, 16); } }
        internal static Bitmap saveHS { get { return new Bitmap(16, 16); } }
        internal static Bitmap PrintPreviewHS { get { return new Bitmap(16, 16); } }
        internal static Bitmap Control_PrintPreviewDialog { get { return new Bitmap(16, 16); } }
    }
}
