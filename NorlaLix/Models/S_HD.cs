/*
 * Models a camera whose frame size comes from a fixed table rather than a formula. The constructor
 * copies limits and lists from Constants and starts on the first S_HD_Resolution entry. Each
 * Calculate override then returns a stored value or passes Width to the base length methods. Width
 * and Height follow ActiveRes only when they are set from it, as the constructor does.
 */
using System;
using System.Linq;

namespace NorlaLix.Models
{
    public class S_HD : HighspeedCamera
    {
        public S_HD()
        {
            Name = Constants.S_HD_NAME;
            Description = Constants.S_HD_DESC;
            Image = Constants.C_SERIES_IMAGE;
            MinX = Constants.S_SERIES_MIN_X;
            MaxX = 1280;
            MinY = Constants.S_SERIES_MIN_Y;
            MaxY = 720;
            MinFps = Constants.S_SERIES_MIN_FPS;
            MaxFps = Constants.S_SERIES_MAX_FPS;
            PixelSize = Constants.S_HD_PIXELSIZE;
            Bitmodes = Constants.S_SERIES_BITMODE;
            Kernel = Constants.S_SERIES_KERNEL;
            Memories = Constants.HIGHSPEED_MEMORY;

            //Initial Settings
            Resolutions = Constants.S_HD_Resolution;
            // The first entry is 1280 x 720 virtual, giving Fps 1145, Width 1008 and Height 562.
            ActiveRes = Resolutions.First();
            Fps = ActiveRes.MaxFps;
            Width = ActiveRes.Width;
            Height = ActiveRes.Height;
            Memory = Memories.Last();
            Bitmode = Bitmodes.Last();
        }

        public override int CalculateMaxFps()
        {
            // Ignores Width, Height and Fps; only ActiveRes decides.
            return ActiveRes.MaxFps;
        }

        public override float CalculateMaxLength()
        {
            return CalculateLength(Width);
        }

        public override long CalculateMaxLengthFrames()
        {
            return CalculateLengthFrames(Width);
        }

        public override int CalculateMaxX()
        {
            return MaxX;
        }

        public override int CalculateMaxY()
        {
            return MaxY;
        }
    }
}
