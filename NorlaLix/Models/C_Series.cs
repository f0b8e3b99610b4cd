/*
 * Models a high-speed camera whose limits all follow one timing relation: frame time is LUPA3K_A
 * plus the rows (Height / C_SERIES_MOD_FAC) times LUPA3K_B plus LUPA3K_C times an odd kernel count
 * from CalcKernel. CalculateMaxFps evaluates that relation, and CalculateMaxY and CalculateMaxX
 * solve it for height or width at the current Fps. Each result is clamped to the model maximum and
 * is 0 below the model minimum.
 */
using System;
using System.Linq;

namespace NorlaLix.Models
{
    public class C_Series : HighspeedCamera
    {
        public C_Series()
        {
            Name = Constants.C_SERIES_NAME;
            Description = Constants.C_SERIES_DESC;
            Image = Constants.C_SERIES_IMAGE;

            MinX = Constants.C_SERIES_MIN_X;
            MaxX = Constants.C_SERIES_MAX_X;
            MinY = Constants.C_SERIES_MIN_Y;
            MaxY = Constants.C_SERIES_MAX_Y;
            MinFps = Constants.C_SERIES_MIN_FPS;
            MaxFps = Constants.C_SERIES_MAX_FPS;
            PixelSize = Constants.C_SERIES_PIXELSIZE;

            Kernel = Constants.C_SERIES_KERNEL;
            Memories = Constants.HIGHSPEED_MEMORY;

            Fps = 571;
            Width = MaxX;
            Height = MaxY;
            Memory = Memories.Last();
        }

        private int CalcKernel()
        {
            // The result is always odd and at least 5: a ceiling of 3 gives 2·3 − 1 = 5, and a
            // ceiling of 4 gives 7.
            double e = 2 * Math.Ceiling((Width / Constants.C_SERIES_MOD_FAC + Kernel) / (2 * Kernel)) - 1;
            return Math.Max(5, (int)e);
        }

        public override int CalculateMaxX()
        {
            // Solves the timing relation for the kernel count and rounds (k + 1) / 2 down, so the
            // width is an odd multiple of Kernel before scaling by C_SERIES_MOD_FAC; below MinX
            // the answer is 0.
            int maxx = (int)(((int)((((1f / Fps - Constants.LUPA3K_A) / (Height / Constants.C_SERIES_MOD_FAC) - Constants.LUPA3K_B) / Constants.LUPA3K_C + 1f) / 2f) * 2 * Kernel - Kernel) * Constants.C_SERIES_MOD_FAC);
            if (maxx >= MinX)
                return Math.Min(MaxX, maxx);
            return 0;
        }

        public override int CalculateMaxY()
        {
            int maxy = (int)((1f / Fps - Constants.LUPA3K_A) / (Constants.LUPA3K_B + Constants.LUPA3K_C * CalcKernel()) * Constants.C_SERIES_MOD_FAC);
            if (maxy >= MinY)
                return Math.Min(MaxY, maxy);
            return 0;
        }

        public override int CalculateMaxFps()
        {
            int maxfps = (int)(1f / (Constants.LUPA3K_A + Height / Constants.C_SERIES_MOD_FAC * (Constants.LUPA3K_B + Constants.LUPA3K_C * CalcKernel())));
            if (maxfps >= MinFps)
                return Math.Min(MaxFps, maxfps);
            return 0;
        }

        public override float CalculateMaxLength()
        {
            // The same frame count feeds both length methods and is passed on to CalculateLength
            // or CalculateLengthFrames.
            int frames = (int)(CalcKernel() * Kernel / Constants.C_SERIES_MOD_FAC);
            return CalculateLength(frames);
        }

        public override long CalculateMaxLengthFrames()
        {
            int frames = (int)(CalcKernel() * Kernel / Constants.C_SERIES_MOD_FAC);
            return CalculateLengthFrames(frames);
        }
    }
}
