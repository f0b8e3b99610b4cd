/*
 * Models a high-speed camera whose frame rate comes from a lookup table in four-row height steps.
 * Limits and defaults are copied from Constants, and the two-argument constructor then replaces
 * the name and image. CalculateMaxFps maps Height to a table rate, and CalculateMaxY finds the
 * tallest step still reaching Fps. Length figures use the width rounded up to a multiple of 64.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Xamarin.Forms;

namespace NorlaLix.Models
{
    public class M_VIT : HighspeedCamera
    {
        /// <summary>
        /// Rates per four-row height step, strictly falling with the index; entry i serves heights
        /// up to 4·(i+1) rows.
        /// </summary>
        private readonly List<int> LUT;

        /// <summary>
        /// Chains to the default constructor, so only Name and Image differ from the defaults.
        /// </summary>
        public M_VIT(string name, ImageSource image)
             : this()
        {
            Name = name;
            Image = image;
        }
        /// <summary>
        /// The LUT must be filled before Fps is read from it, and Memories and Bitmodes before
        /// their last entries become the defaults.
        /// </summary>
        public M_VIT()
        {
            // Information
            Name = Constants.M_VIT_NAME;
            Description = Constants.M_VIT_DESC;
            Image = Constants.L_VIT_IMAGE;

            // Boundaries
            MinX = Constants.M_VIT_MIN_X;
            MaxX = Constants.M_VIT_MAX_X;
            MinY = Constants.M_VIT_MIN_Y;
            MaxY = Constants.M_VIT_MAX_Y;
            MinFps = Constants.M_VIT_MIN_FPS;
            MaxFps = Constants.M_VIT_MAX_FPS;
            PixelSize = Constants.M_VIT_PIXELSIZE;
            Kernel = Constants.M_VIT_KERNEL;

            // Default memories/bitmodes
            Memories = Constants.LUX_MEMORY;
            Bitmodes = Constants.M_VIT_BITMODE;

            // LUT
            LUT = new List<int> { 227268, 178567, 147054, 123453, 107522, 95235, 85466, 76919, 70418, 64931, 59876, 55861, 52352, 49016, 46293, 43856, 41663, 39522, 37732, 36097, 34478, 33108, 31844, 30577, 29495, 28487, 27545, 26592, 25770, 24997, 24210, 23526, 22880, 22219, 21642, 21093, 20573, 20037, 19566, 19116, 18653, 18244, 17854, 17448, 17091, 16747, 16417, 16073, 15769, 15475, 15171, 14899, 14638, 14364, 14121, 13884, 13657, 13419, 13206, 13000, 12783, 12591, 12402, 12207, 12029, 11858, 11691, 11517, 11360, 11206, 11046, 10902, 10760, 10611, 10478, 10347, 10221, 10086, 9966, 9849, 9723, 9611, 9501, 9385, 9281, 9178, 9078, 8973, 8876, 8783, 8685, 8594, 8507, 8414, 8329, 8246, 8166, 8080, 8003, 7926, 7846, 7772, 7700, 7624, 7555, 7486, 7419, 7348, 7284, 7221, 7155, 7093, 7034, 6970, 6911, 6854, 6798, 6739, 6684, 6631, 6574, 6524, 6472, 6419, 6369, 6322, 6274, 6222, 6177, 6130, 6082, 6039, 5995, 5948, 5906, 5865, 5824, 5780, 5739, 5700, 5658, 5621, 5582, 5542, 5506, 5469, 5433, 5395, 5360, 5327, 5290, 5256, 5224, 5189, 5156, 5124, 5092, 5059, 5029, 4999, 4967, 4937, 4907, 4877, 4848, 4820, 4793, 4762, 4735, 4708, 4679, 4654, 4628, 4600, 4575, 4549, 4524, 4499, 4475, 4451, 4425, 4401, 4379, 4354, 4331, 4309, 4287, 4263, 4240, 4218, 4195, 4174, 4155, 4131, 4111, 4092, 4070, 4050, 4029, 4010, 3989, 3971, 3951, 3931, 3913, 3894, 3876, 3858, 3840, 3821, 3802, 3786, 3768, 3750, 3733, 3716 };

            // Calculated stuff
            Fps = LUT.Last();
            Width = MaxX;
            Height = MaxY;
            Memory = Memories.Last();
            Bitmode = Bitmodes.Last();
        }

        /// <summary>
        /// Rounds the width, at least MinX, up to a multiple of 64: 65 gives 64 | 63 = 127, so the
        /// result is 128.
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
            // Chooses the largest height index whose rate still reaches Fps. Because the values
            // strictly fall, IndexOf finds that same entry. If Fps is above the first entry,
            // IndexOf gives -1 and the result is 0.
            var idx = LUT.IndexOf(LUT.AsEnumerable().Reverse().Where(x => x >= Fps).FirstOrDefault());
            // Four rows per step, matching the divisor in CalculateMaxFps.
            return MinY + idx * 4;
        }

        public override int CalculateMaxFps()
        {
            // Height 8 gives 2 steps and index 1, which reads 178567; Height 9 rounds up to 3
            // steps.
            var rows = (int)Math.Ceiling(Height / 4d);
            // The clamp maps Height 0 to the first entry and heights beyond the table to the last.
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
