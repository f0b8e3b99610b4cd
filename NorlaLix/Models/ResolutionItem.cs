/*
 * One row of a fixed-resolution table: virtual size for display, the width and height S_HD
 * applies, and its frame-rate cap.
 */
namespace NorlaLix.Models
{
    public class ResolutionItem
    {
        public int VirtualWidth;
        public int VirtualHeight;
        public int Width;
        public int Height;
        public int MaxFps;
        /// <summary>
        /// Shows width over height on two lines, e.g. "1280 x" then "720".
        /// </summary>
        public string Text { get { return VirtualWidth.ToString() + " x\n" + VirtualHeight.ToString(); } }

        public ResolutionItem(int virtualWidth, int virtualHeight, int width, int height, int fps )
        {
            VirtualWidth = virtualWidth;
            VirtualHeight = virtualHeight;
            Width = width;
            Height = height;
            MaxFps = fps;
        }
    }
}
