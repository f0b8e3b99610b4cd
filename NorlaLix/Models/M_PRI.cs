/*
 * Models a high-speed camera whose frame-rate limits come from an in-code table, with one row per
 * speedgrade and one entry per 16-line band of height. The constructor fills its settings from
 * Constants, builds the table, then takes the last speedgrade and derives Fps from it. Recording
 * length divides usable memory, less a fixed live buffer, by the bits of one padded frame.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Xamarin.Forms;

namespace NorlaLix.Models
{
    public class M_PRI : HighspeedCamera
    {
        /// <summary>
        /// Rows are indexed by Speedgrade.Index, and entry i covers heights up to (i + 1) * 16
        /// lines, so the values fall as i grows.
        /// </summary>
        private readonly List<List<int>> LUT;
        private readonly float LiveBufferSize = 0.313344f; // 313.344 MB in GB

        public M_PRI()
        {
            // Information
            Name = Constants.M_PRI_NAME;
            Description = Constants.M_PRI_DESC;
            Image = Constants.L_PRI_IMAGE;

            // Boundaries
            MinX = Constants.M_PRI_MIN_X;
            MaxX = Constants.M_PRI_MAX_X;
            MinY = Constants.M_PRI_MIN_Y;
            MaxY = Constants.M_PRI_MAX_Y;
            MinFps = Constants.M_PRI_MIN_FPS;
            MaxFps = Constants.M_PRI_MAX_FPS;
            PixelSize = Constants.M_PRI_PIXELSIZE;
            Kernel = Constants.M_PRI_KERNEL;

            // Default memories/bitmodes
            Memories = Constants.EVERLUX_MEMORY;
            Bitmodes = Constants.M_PRI_BITMODE;

            // Speedgrades
            Speedgrades = Constants.M_PRI_SPEEDGRADES;

            // LUT
            LUT = new List<List<int>>(){
                new List<int>(){22559, 16113, 12532, 10253, 8676, 7519, 6634, 5936, 5370, 4903, 4511, 4176, 3888, 3637, 3417, 3221, 3047, 2891, 2750, 2622, 2505, 2399, 2301, 2210, 2127, 2049, 1978, 1910, 1848, 1789, 1734, 1682, 1633, 1587, 1544, 1503, 1463, 1426, 1391, 1358, 1326, 1295, 1266, 1238, 1211, 1186, 1161, 1138, 1115, 1094, 1073, 1053, 1033, 1015},
                new List<int>(){35210, 26908, 21776, 18300, 15770, 13856, 12362, 11154, 10160, 9334, 8628, 8022, 7496, 7034, 6626, 6264, 5938, 5644, 5378, 5136, 4916, 4714, 4526, 4354, 4194, 4045, 3903, 3771, 3647, 3531, 3423, 3320, 3224, 3133, 3047, 2966, 2889, 2816, 2746, 2680, 2617, 2557, 2499, 2444, 2392, 2341, 2293, 2247, 2202, 2159, 2118, 2079, 2040, 2004},
                new List<int>(){62342, 47708, 37257, 30450, 25773, 22341, 19716, 17642, 15964, 14577, 13412, 12419, 11563, 10817, 10158, 9578, 9061, 8596, 8177, 7797, 7451, 7134, 6843, 6573, 6325, 6096, 5882, 5683, 5496, 5322, 5158, 5004, 4859, 4722, 4593, 4470, 4354, 4244, 4139, 4039, 3944, 3853, 3767, 3684, 3605, 3529, 3456, 3386, 3319, 3254, 3192, 3133, 3075, 3020},
                new List<int>(){67567, 51652, 41876, 35161, 30303, 26624, 23741, 21422, 19516, 17933, 16578, 15413, 14400, 13513, 12729, 12030, 11410, 10845, 10334, 9869, 9444, 9054, 8694, 8366, 8051, 7759, 7487, 7233, 6996, 6773, 6565, 6369, 6183, 6009, 5845, 5690, 5542, 5401, 5268, 5141, 5020, 4905, 4794, 4689, 4588, 4491, 4399, 4310, 4225, 4142, 4064, 3988, 3914, 3844}
            };

            // Calculated stuff
            Speedgrade = Speedgrades.Last();
            // Speedgrade must be set first because its index picks the row; the last entry is the
            // rate for that row's tallest band.
            Fps = LUT[Speedgrade.Index].Last();
            Width = MaxX;
            Height = MaxY;
            Memory = Memories.Last();
            Bitmode = Bitmodes.Last();
        }

        private int RoundX()
        {
            // Pads the width, raised to at least MinX, up to a multiple of 128: 1000 gives 999 |
            // 127 = 1023, then 1024, while an exact multiple such as 1024 is kept.
            return (Math.Max(MinX, Width) - 1 | 127) + 1;
        }

        private int RoundY()
        {
            // Pads to a multiple of 16 in the same way: 100 gives 99 | 15 = 111, then 112.
            return (Math.Max(MinY, Height) - 1 | 15) + 1;
        }

        public override int CalculateMaxX()
        {
            return MaxX;
        }

        public override int CalculateMaxY()
        {
            if(Speedgrade == null)
            {
                return 1;
            }

            // The last entry of the grade's table still at or above Fps gives the tallest height;
            // if Fps is above all of them, IndexOf gives -1 and the result is 0.
            var idx = LUT[Speedgrade.Index].IndexOf(LUT[Speedgrade.Index].AsEnumerable().Reverse().Where(x => x >= Fps).FirstOrDefault());
            // Each table step adds 16 lines above MinY, so index 3 gives MinY + 48.
            return MinY + idx * 16;
        }

        public override int CalculateMaxFps()
        {          
            if (Speedgrade == null)
            {
                return 1;
            }
            
            // Height 100 gives ceil(6.25) = 7 bands, so index 6; the clamp sends a height of 0 to
            // index 0 and heights past the table to its last entry.
            var rows = (int)Math.Ceiling(Height / 16d);
            var idx = Math.Max(0, Math.Min(LUT[Speedgrade.Index].Count - 1, rows - 1));
            
            return LUT[Speedgrade.Index][idx];
        }

        public override float CalculateMaxLength()
        {
            if (Fps == 0)
            {
                return 1;
            }

            return CalculateMaxLengthFrames() / (float)Fps;
        }

        public override long CalculateMaxLengthFrames()
        {
            // Memory: GB * 1000 * 1000 * 1000 * 8
            var mem = (Memory.Value - LiveBufferSize) * 1000 * 1000 * 1000 * 8;

            // Bits Per Frame: RoundX, RoundY, Bitmode
            var bpf = RoundX() * RoundY() * Bitmode.Value;

            // The frame size is padded width times padded height times bits per pixel, for example
            // 1024 * 112 * 8 = 917504 bits; when it is zero, 1 is returned instead of dividing.
            if (bpf == 0)
            {
                return 1;
            }

            // The quotient is truncated to whole frames, then 2 are taken off.
            return (long)(mem / bpf) - 2;
        }
    }
}
