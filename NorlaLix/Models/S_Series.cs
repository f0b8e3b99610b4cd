/*
 * Models a camera whose limits come from a timing formula: the frame period is LUPA_A + (Height +
 * 1) x (LUPA_B + LUPA_C x sensor width), with sensor width being Width rounded up to a multiple of
 * Kernel. CalculateMaxFps solves it for the rate, CalculateMaxX for width at the current Fps and
 * Height, and CalculateMaxY for height at the current Fps and Width. Each returns 0 below its
 * minimum and otherwise clamps to the configured maximum.
 */
using System;
using System.Linq;

namespace NorlaLix.Models
{
    public class S_Series : HighspeedCamera
    {
        public S_Series()
        {
            Name = Constants.S_SERIES_NAME;
            Description = Constants.S_SERIES_DESC;
            Image = Constants.S_SERIES_IMAGE;
            MinX = Constants.S_SERIES_MIN_X;
            MaxX = Constants.S_SERIES_MAX_X;
            MinY = Constants.S_SERIES_MIN_Y;
            MaxY = Constants.S_SERIES_MAX_Y;
            MinFps = Constants.S_SERIES_MIN_FPS;
            MaxFps = Constants.S_SERIES_MAX_FPS;
            PixelSize = Constants.S_SERIES_PIXELSIZE;
            Bitmodes = Constants.S_SERIES_BITMODE;
            Kernel = Constants.S_SERIES_KERNEL;
            Memories = Constants.HIGHSPEED_MEMORY;

            //Initial Settings
            Fps = 505;
            // The Fps of 505 above is what CalculateMaxFps gives for this full 1280 x 1024 frame.
            Width = MaxX;
            Height = MaxY;
            Bitmode = Bitmodes.Last();
            Memory = Memories.Last();
        }

        private int CalculateSensorWidth()
        {
            var sensorwidth = Width;
            // Example: Width 1280 with Kernel 24 leaves 8, so 16 is added and the sensor width is
            // 1296.
            var kernelMod = Width % Kernel;
            if (kernelMod != 0)
                sensorwidth += Kernel - kernelMod;
            return sensorwidth;
        }

        public override int CalculateMaxFps()
        {
            var max = (int)(1f / (Constants.LUPA_A + (Height + 1) * (Constants.LUPA_B + Constants.LUPA_C * CalculateSensorWidth())));
            if (max >= MinFps)
                return Math.Min(MaxFps, max);
            else
                return 0;
        }

        public override float CalculateMaxLength()
        {
            return CalculateLength(CalculateSensorWidth());
        }

        public override long CalculateMaxLengthFrames()
        {
            return CalculateLengthFrames(CalculateSensorWidth());
        }

        public override int CalculateMaxX()
        {
            var max = (int)(((1f / Fps - Constants.LUPA_A) / (Height + 1f) - Constants.LUPA_B) / Constants.LUPA_C);
            // Rounds down to a whole kernel: about 1297 at 505 fps and Height 1024 becomes 1296,
            // then Min with MaxX gives 1280.
            if (max % Kernel != 0)
                max = (max / Kernel) * Kernel;
            if (max >= MinX)
                return Math.Min(MaxX, max);
            else
                return 0;
        }

        public override int CalculateMaxY()
        {
            var max = (int)((1f / Fps - Constants.LUPA_A) / (Constants.LUPA_B + Constants.LUPA_C * CalculateSensorWidth()) - 1f);
            if (max >= MinY)
                return Math.Min(MaxY, max);
            else
                return 0;
        }
    }
}
