/*
 * Models a high-speed camera whose frame time is A plus Height times (B plus C times a kernel
 * count derived from Width). The X, Y and fps limits each solve that formula for one unknown, clip
 * to the camera's maximum and return 0 below its minimum.
 */
using System;
using System.Linq;

namespace NorlaLix.Models
{
    public class Q_Series : HighspeedCamera
    {
        public Q_Series()
        {
            Name = Constants.Q_SERIES_NAME;
            Description = Constants.Q_SERIES_DESC;
            Image = Constants.Q_SERIES_IMAGE;

            MinX = Constants.Q_SERIES_MIN_X;
            MaxX = Constants.Q_SERIES_MAX_X;
            MinY = Constants.Q_SERIES_MIN_Y;
            MaxY = Constants.Q_SERIES_MAX_Y;
            MinFps = Constants.Q_SERIES_MIN_FPS;
            MaxFps = Constants.Q_SERIES_MAX_FPS;
            PixelSize = Constants.Q_SERIES_PIXELSIZE;
            Kernel = Constants.Q_SERIES_KERNEL;
            Memories = Constants.HIGHSPEED_MEMORY;

            Fps = 518;
            Width = MaxX;
            Height = MaxY;
            Memory = Memories.Last();
        }

        /// <summary>
        /// Returns an odd kernel count covering Width plus one extra kernel, at least 5; e.g. with
        /// Kernel 32 and Width 1280, ceil(1312/64) = 21 gives 41.
        /// </summary>
        private int CalcKernel()
        {
            double kernel = 2 * Math.Ceiling((float)(Width + Kernel) / (2 * Kernel)) - 1;
            return Math.Max(5, (int)kernel);
        }

        public override int CalculateMaxX()
        {
            // Inverts CalcKernel: the cast truncates (k+1)/2 to a whole count m, and the width
            // (2m-1)*Kernel maps back to kernel count 2m-1.
            int result = (int)((((1.0f / Fps - Constants.LUPA3K_A) / Height - Constants.LUPA3K_B) / Constants.LUPA3K_C + 1.0f) / 2.0f) * 2 * Kernel - Kernel;

            return result >= MinX ? Math.Min(MaxX, result) : 0;
        }

        public override int CalculateMaxY()
        {
            int result = (int)((1.0f / Fps - Constants.LUPA3K_A) / (Constants.LUPA3K_B + Constants.LUPA3K_C * CalcKernel()));

            return result >= MinY ? Math.Min(MaxY, result) : 0;
        }

        public override int CalculateMaxFps()
        {
            int result = (int)(1.0f / (Constants.LUPA3K_A + Height * (Constants.LUPA3K_B + Constants.LUPA3K_C * CalcKernel())));

            return result >= MinFps ? Math.Min(MaxFps, result) : 0;
        }

        public override float CalculateMaxLength()
        {
            // Length is estimated for the width rounded to whole kernels, not the raw Width.
            int width = CalcKernel() * Kernel;
            return CalculateLength(width);
        }

        public override long CalculateMaxLengthFrames()
        {
            int width = CalcKernel() * Kernel;
            return CalculateLengthFrames(width);
        }
    }
}
