/*
 * Models a high-speed camera whose frame rate is read from a lookup table indexed in four-row
 * height steps. Construction fills limits and defaults from Constants, and the two-argument
 * constructor can then swap in another name and image. CalculateMaxFps maps Height to a table
 * entry, and CalculateMaxY searches for the tallest step that still reaches Fps. Length figures
 * use the width rounded up to a multiple of 64.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Xamarin.Forms;

namespace NorlaLix.Models
{
    public class L_VIT_2500 : HighspeedCamera
    {
        /// <summary>
        /// Rates per four-row height step: entry i serves heights up to 4·(i+1) rows, and values
        /// fall as the index grows.
        /// </summary>
        private readonly List<int> LUT;

        /// <summary>
        /// The default constructor runs first, so all limits and defaults are already set; only
        /// Name and Image are then replaced, and Description keeps the default text.
        /// </summary>
        public L_VIT_2500(string name, ImageSource image)
            : this()
        {
            Name = name;
            Image = image;
        }

        public L_VIT_2500()
        {
            // Information
            Name = Constants.L_VIT_2500_NAME;
            Description = Constants.L_VIT_2500_DESC;
            Image = Constants.L_VIT_IMAGE;

            // Boundaries
            MinX = Constants.L_VIT_2500_MIN_X;
            MaxX = Constants.L_VIT_2500_MAX_X;
            MinY = Constants.L_VIT_2500_MIN_Y;
            MaxY = Constants.L_VIT_2500_MAX_Y;
            MinFps = Constants.L_VIT_2500_MIN_FPS;
            MaxFps = Constants.L_VIT_2500_MAX_FPS;
            PixelSize = Constants.L_VIT_2500_PIXELSIZE;
            Kernel = Constants.L_VIT_2500_KERNEL;

            // Default memories/bitmodes
            Memories = Constants.LUX_MEMORY;
            Bitmodes = Constants.L_VIT_2500_BITMODE;

            // LUT
            LUT = new List<int> { 195600, 148900, 121800, 102900, 89950, 79160, 70730, 64440, 58800, 54310, 50240, 46700, 43820, 41120, 38730, 36730, 34750, 33090, 31630, 30200, 28970, 27760, 26650, 25670, 24700, 23850, 23060, 22270, 21580, 20940, 20300, 19730, 19160, 18650, 18170, 17690, 17260, 16820, 16410, 16040, 15660, 15330, 14980, 14650, 14350, 14050, 13760, 13500, 13230, 12970, 12730, 12490, 12280, 12060, 11840, 11650, 11450, 11270, 11090, 10910, 10750, 10570, 10410, 10260, 10100, 9950, 9810, 9670, 9540, 9400, 9280, 9160, 9030, 8910, 8800, 8680, 8580, 8470, 8360, 8270, 8170, 8070, 7980, 7880, 7790, 7710, 7620, 7540, 7450, 7370, 7290, 7210, 7140, 7070, 6990, 6930, 6850, 6780, 6720, 6650, 6590, 6530, 6460, 6400, 6340, 6280, 6230, 6170, 6110, 6060, 6010, 5960, 5910, 5850, 5810, 5760, 5710, 5660, 5610, 5570, 5520, 5480, 5440, 5390, 5350, 5310, 5270, 5220, 5190, 5150, 5110, 5070, 5030, 5000, 4960, 4920, 4890, 4850, 4820, 4790, 4750, 4720, 4690, 4650, 4620, 4590, 4560, 4530, 4500, 4470, 4440, 4410, 4390, 4360, 4330, 4300, 4270, 4250, 4220, 4190, 4170, 4140, 4120, 4090, 4070, 4050, 4020, 4000, 3970, 3950, 3930, 3910, 3880, 3860, 3840, 3820, 3800, 3770, 3750, 3740, 3710, 3700, 3670, 3650, 3640, 3620, 3600, 3580, 3560, 3540, 3520, 3500, 3490, 3470, 3450, 3430, 3420, 3400, 3380, 3360, 3350, 3330, 3310, 3300, 3280, 3270, 3250, 3240, 3220, 3210, 3190, 3180, 3160, 3150, 3130, 3120, 3110, 3090, 3080, 3060, 3050, 3030, 3020, 3010, 2990, 2980, 2970, 2960, 2940, 2930, 2920, 2910, 2890, 2880, 2870, 2860, 2850, 2830, 2820, 2810, 2800, 2790, 2780, 2770, 2750, 2740, 2730, 2720, 2710, 2700, 2690, 2680, 2670, 2660, 2650, 2640, 2630, 2620, 2610, 2600, 2590, 2580, 2570, 2560, 2550, 2540, 2530, 2520, 2510, 2500 };

            // Calculated stuff
            Fps = LUT.Last();
            // Starts at the full sensor size, with Fps at the rate for the table's tallest step;
            // Memories and Bitmodes must be set before their last entries are taken here.
            Width = MaxX;
            Height = MaxY;
            Memory = Memories.Last();
            Bitmode = Bitmodes.Last();
        }

        /// <summary>
        /// Rounds the width, at least MinX, up to a multiple of 64; for example, 1000 becomes 1024
        /// because 999 | 63 is 1023.
        /// </summary>
        private int RoundX()
        {
            return (Math.Max(MinX, Width) - 1 | 63) + 1;
        }

        public override int CalculateMaxX()
        {
            return MaxX;
        }

        public override int CalculateMaxY()
        {
            // Takes the last entry still at or above Fps, which is the largest height that allows
            // it. When Fps is above the first entry, IndexOf gives -1 and the result is 0.
            var idx = LUT.IndexOf(LUT.AsEnumerable().Reverse().Where(x => x >= Fps).FirstOrDefault());
            // Four rows per table step, matching the divisor in CalculateMaxFps.
            return MinY + idx * 4;
        }

        public override int CalculateMaxFps()
        {
            // Height 10 rounds up to 3 steps, giving index 2 and a rate of 121800.
            var rows = (int)Math.Ceiling(Height / 4d);
            // Clamped so that Height 0 reads the first entry and heights past the table read the
            // last.
            var idx = Math.Max(0, Math.Min(LUT.Count - 1, rows - 1));
            return LUT[idx];
        }

        /// <summary>
        /// Both length figures use the 64-aligned width from RoundX.
        /// </summary>
        public override float CalculateMaxLength()
        {
            return CalculateLength(RoundX());
        }

        public override long CalculateMaxLengthFrames()
        {
            return CalculateLengthFrames(RoundX());
        }
    }
}
