/*
 * Models a camera whose height and frame-rate limits come from lookup tables chosen by speed
 * grade, while width is fixed at MaxX. The selected Speedgrade's Index picks one LUT row, and
 * entry i of that row is the frame rate for the i-th 16-row height step, falling as height grows.
 * CalculateMaxY and CalculateMaxFps walk that row in opposite directions. Recording length divides
 * the memory left after LiveBufferSize by a frame size padded to 64-pixel widths and 16-row
 * heights.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorlaLix.Models
{
    public class L_PRI : HighspeedCamera
    {
        /// <summary>
        /// There is one row per speed grade, indexed by Speedgrade.Index; the rows fall steadily,
        /// which the reverse search in CalculateMaxY relies on.
        /// </summary>
        private readonly List<List<int>> LUT;
        private readonly float LiveBufferSize = 0.313344f;

        public L_PRI()
        {
            Name        = Constants.L_PRI_NAME;
            Description = Constants.L_PRI_DESC;
            Image       = Constants.L_PRI_IMAGE;

            MinX        = Constants.L_PRI_MIN_X;
            MaxX        = Constants.L_PRI_MAX_X;
            MinY        = Constants.L_PRI_MIN_Y;
            MaxY        = Constants.L_PRI_MAX_Y;
            MinFps      = Constants.L_PRI_MIN_FPS;
            MaxFps      = Constants.L_PRI_MAX_FPS;
            PixelSize   = Constants.L_PRI_PIXELSIZE;

            Kernel      = Constants.L_PRI_KERNEL;
            Memories    = Constants.EVERLUX_MEMORY;
            Bitmodes    = Constants.L_PRI_BITMODE;
            Speedgrades = Constants.L_PRI_SPEEDGRADES;

            LUT = new List<List<int>>
            {
                new List<int>
                {
                    22320, 17074, 13824, 11610, 10010, 8794, 7844, 7080, 6450, 5922, 5474, 5090,
                    4758, 4464, 4206, 3976, 3770, 3582, 3391, 3253, 3104, 2974, 2849, 2740, 2636,
                    2539, 2450, 2366, 2288, 2215, 2147, 2083, 2022, 1965, 1911, 1860, 1811, 1765,
                    1721, 1680, 1640, 1602, 1566, 1531, 1498, 1467, 1436, 1407, 1379, 1352, 1327,
                    1302, 1278, 1255, 1232, 1211, 1190, 1170, 1151, 1132, 1114, 1096, 1079, 1062,
                    1046, 1031, 1016, 1001
                },
                new List<int>
                {
                    32892, 25148, 20356, 17098, 14738, 12958, 11556, 10428, 9500,
                    8724, 8064, 7500, 7010, 6576, 6196, 5856, 5552, 5276, 5030,
                    4802, 4596, 4406, 4232, 4070, 3920, 3780, 3652, 3530, 3420,
                    3312, 3212, 3120, 3030, 2948, 2868, 2792, 2720, 2654, 2590,
                    2526, 2470, 2414, 2361, 2309, 2259, 2211, 2166, 2122, 2080,
                    2039, 2000, 1963, 1927, 1892, 1858, 1826, 1794, 1764, 1735,
                    1707, 1679, 1653, 1627, 1602, 1578, 1555, 1532, 1510
                },
                new List<int>
                {
                    44090, 33736, 27320, 22934, 19776, 17384, 15498, 13988,
                    12740, 11702, 10820, 10058, 9400, 8820, 8310, 7854, 7446,
                    7078, 6744, 6442, 6164, 5910, 5676, 5458, 5258, 5074, 4900,
                    4734, 4578, 4432, 4295, 4167, 4045, 3931, 3823, 3721, 3624,
                    3532, 3444, 3361, 3281, 3206, 3133, 3064, 2998, 2935, 2874,
                    2816, 2760, 2706, 2655, 2605, 2557, 2511, 2466, 2423, 2382,
                    2341, 2303, 2265, 2229, 2194, 2159, 2126, 2094, 2063, 2033, 2004
                },
                new List<int>
                {
                    75070, 54250, 42517, 34916, 29620, 25720, 22727, 20358, 18436,
                    16846, 15508, 14367, 13383, 12525, 11770, 11100, 10496, 9962,
                    9486, 9039, 8638, 8275, 7937, 7629, 7342, 7078, 6830, 6601,
                    6376, 6175, 5986, 5808, 5640, 5482, 5332, 5190, 5056, 4929,
                    4807, 4692, 4582, 4477, 4377, 4280, 4189, 4120, 4036, 3955,
                    3878, 3802, 3713, 3644, 3577, 3512, 3450, 3389, 3331, 3275,
                    3221, 3168, 3118, 3068, 3021, 2975, 2930, 2886, 2844, 2803
                },
                new List<int>
                {
                    76400, 58400, 47200, 39700, 34200, 30000, 26800, 24200, 22000, 20200,
                    18700, 17400, 16200, 15200, 14300, 13600, 12800, 12200, 11600, 11100,
                    10600, 10200, 9820, 9450, 9100, 8780, 8480, 8200, 7940, 7690, 7460,
                    7240, 7040, 6840, 6660, 6480, 6320, 6160, 6010, 5870, 5730, 5600, 5480,
                    5360, 5250, 5140, 5030, 4930, 4840, 4740, 4650, 4570, 4490, 4410, 4330,
                    4260, 4180, 4110, 4050, 3980, 3920, 3860, 3800, 3740, 3690, 3630, 3580, 3530
                }
            };

            // Speedgrade is set before Fps because Fps is read from the chosen row; the start is
            // MaxX by MaxY at that row's lowest rate.
            Speedgrade = Speedgrades.Last();

            Fps         = LUT[Speedgrade.Index].Last();
            Width       = MaxX;
            Height      = MaxY;
            Memory      = Memories.Last();
            Bitmode     = Bitmodes.Last();
        }

        private int RoundX()
        {
            // Rounds up to a multiple of 64 by setting the low six bits of the value less 1 and
            // then adding 1: 100 gives 99|63 = 127 and then 128, while 64 stays 64. Widths under
            // MinX count as MinX.
            return (Math.Max(MinX, Width) - 1 | 63) + 1;
        }

        private int RoundY()
        {
            // The same trick with 15 rounds up to a multiple of 16: 100 gives 112, and 96 stays
            // 96.
            return (Math.Max(MinY, Height) - 1 | 15) + 1;
        }

        public override int CalculateMaxX()
        {
            return MaxX;
        }

        public override int CalculateMaxY()
        {
            if (Speedgrade == null)
                return 1;
            // Finds the tallest 16-row step whose rate still reaches Fps. When Fps is above every
            // entry in the table, IndexOf gives -1 and the result is 0.
            int ym = LUT[Speedgrade.Index].IndexOf(LUT[Speedgrade.Index].AsEnumerable().Reverse().Where(x => x >= Fps).FirstOrDefault());
            
            // Index i stands for MinY + 16·i rows; for example, Fps 5000 on the first row meets
            // 5090 first in the reversed walk, at index 11, giving MinY + 176.
            return MinY + ym * 16;
        }

        public override int CalculateMaxFps()
        {
            if (Speedgrade == null)
                return 1;
            // Picks the step that holds Height: 100 rows gives Ceiling(6.25) − 1 = 6, so the first
            // row yields 7844. Heights past the table use its last entry.
            int y = Math.Max(0, Math.Min(LUT[Speedgrade.Index].Count - 1, (int)Math.Ceiling(Height / 16.0) - 1));
            return LUT[Speedgrade.Index][y];
        }

        public override float CalculateMaxLength()
        {
            // Avoids dividing by a zero rate below, returning 1 instead.
            if (Fps == 0)
                return 1.0f;
            return (float)CalculateMaxLengthFrames() / Fps;
        }

        public override long CalculateMaxLengthFrames()
        {
            // Memory.Value less LiveBufferSize is scaled by 1000³ and by 8, so the frame size
            // below is counted in the same unit: padded pixels times Bitmode.Value.
            float max = (Memory.Value - LiveBufferSize) * 1000 * 1000 * 1000 * 8;
            float memPerFrame = RoundX() * RoundY() * Bitmode.Value;
            if (memPerFrame == 0)
                return 1;
            // Two frames are taken off the whole-frame count; a zero frame size returns 1 instead.
            return (long)(max / memPerFrame) - 2;
        }
    }
}
