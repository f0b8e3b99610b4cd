/*
 * Models a camera whose limits are read from per-configuration lookup tables. The selected
 * Config's Index picks the matching entry of LUT, LUTmaxX and LUTmaxY, so those lists and Configs
 * must line up in order. Entry i of a LUT row is the frame rate for the i-th 64-row height step.
 * CalculateMaxY and CalculateMaxFps read a row in opposite directions. Recording length divides
 * the memory left after LiveBufferSize by a frame size padded to Kernel columns and MinY rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorlaLix.Models
{
    public class J_PRI : HighspeedCamera
    {
        private readonly List<List<int>> LUT;
        private readonly List<int> LUTmaxX;
        private readonly List<int> LUTmaxY;
        /// <summary>
        /// Subtracted from the scaled memory before the multiply by 8 in CalculateMaxLengthFrames.
        /// </summary>
        private readonly float LiveBufferSize = 1.24416e+9f;

        public J_PRI()
        {
            Name        = Constants.J_PRI_NAME;
            Description = Constants.J_PRI_DESC;
            Image       = Constants.L_PRI_IMAGE;

            MinX        = Constants.J_PRI_MIN_X;
            MaxX        = Constants.J_PRI_MAX_X;
            MinY        = Constants.J_PRI_MIN_Y;
            MaxY        = Constants.J_PRI_MAX_Y;
            MinFps      = Constants.J_PRI_MIN_FPS;
            MaxFps      = Constants.J_PRI_MAX_FPS;
            PixelSize   = Constants.J_PRI_PIXELSIZE;

            Kernel      = Constants.J_PRI_KERNEL;
            Memories    = Constants.J_PRI_MEMORY;
            Bitmodes    = Constants.J_PRI_BITMODE;
            Configs     = Constants.J_PRI_CONFIGS;

            LUTmaxX     = new List<int>() { 1500, 2000, 2560 };
            LUTmaxY     = new List<int>() { 1152, 1152, 1920 };

            LUT = new List<List<int>>
            {
                new List<int>
                {
                    32000, 21340, 14640, 10980, 8780, 7320, 6270, 5490,
                    4880, 4390, 3990, 3660, 3380, 3130, 2920, 2740, 2580, 2500
                },
                new List<int>
                {
                    32000, 21340, 14640, 10980, 8780, 7320, 6270, 5490,
                    4880, 4390, 3990, 3660, 3380, 3130, 2920, 2740, 2580, 2500
                },
                new List<int>
                {
                    32000, 21340, 16010, 12810, 10670, 9140, 8000, 7110, 6400, 5820,
                    5330, 4920, 4570, 4260, 4000, 3760, 3550, 3360, 3200, 3040, 2910,
                    2780, 2660, 2560, 2460, 2370, 2280, 2200, 2130, 2060
                }
            };
            // Config is set first because Fps, Width and Height are all read through its Index;
            // the start is that configuration's largest frame at its lowest listed rate.
            Config = Configs.Last();
            Fps = LUT[Config.Index].Last();
            Width = LUTmaxX[Config.Index];
            Height = LUTmaxY[Config.Index];
            Memory = Memories.Last();
            Bitmode = Bitmodes.Last();
        }

        private int RoundX()
        {
            int xx = Math.Max(MinX, Width);
            if (xx % Kernel != 0)
                return (xx / Kernel + 1) * Kernel;
            return xx;
        }

        private int RoundY()
        {
            int yy = Math.Max(MinY, Height);
            // Height is padded to a multiple of MinY, not Kernel: with MinY 64, a height of 100
            // becomes 128.
            if (yy % MinY != 0)
                return (yy / MinY + 1) * MinY;
            return yy;
        }

        public override int CalculateMaxX()
        {
            return LUTmaxX[Config.Index];
        }

        public override int CalculateMaxY()
        {
            if (Config == null)
                return 1;
            // Takes the last entry still at or above Fps, which is the tallest step allowed.
            // When Fps exceeds every entry, FirstOrDefault gives 0, IndexOf -1 and the result 0.
            // IndexOf returns the first equal value, which only matters if an entry repeats.
            int ym = LUT[Config.Index].IndexOf(LUT[Config.Index].AsEnumerable().Reverse().Where(x => x >= Fps).FirstOrDefault());
            
            // Each index step adds 64 rows on top of MinY.
            return MinY + ym * 64;
        }

        public override int CalculateMaxFps()
        {
            if (Config == null)
                return 1;
            // A height of 130 gives Ceiling(2.03) − 1 = 2, the third entry; the clamp keeps
            // heights beyond the row on its last entry and tiny heights on its first.
            int y = Math.Max(0, Math.Min(LUT[Config.Index].Count - 1, (int)Math.Ceiling(Height / 64.0) - 1));
            return LUT[Config.Index][y];
        }

        public override float CalculateMaxLength()
        {
            if (Fps == 0)
                return 1;
            return (float)CalculateMaxLengthFrames() / Fps;
        }

        public override long CalculateMaxLengthFrames()
        {
            float max = (Memory.Value * 1000f * 1024f * 1007f - LiveBufferSize) * 8;
            float memPerFrame = RoundX() * RoundY() * Bitmode.Value;
            if (memPerFrame == 0)
                return 1;
            // Two frames are taken off the whole-frame count; a zero frame size returns 1 instead
            // of dividing.
            return (long)(max / memPerFrame) - 2;
        }
    }
}
