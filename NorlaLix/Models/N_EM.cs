/*
 * Models a high-speed camera whose limits come from a parsed table keyed by width, then by height,
 * that holds a frame rate. Width and Height are set before CalculateMaxFps runs because that
 * lookup reads both. Each limit query falls back to 0 when no entry fits or the lookup throws.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Xamarin.Forms;

namespace NorlaLix.Models
{
    public class N_EM : HighspeedCamera
    {
        private readonly Dictionary<int, Dictionary<int, int>> LUT = new Dictionary<int, Dictionary<int, int>>();

        public N_EM()
        {
            // Information
            Name = Constants.N_EM_NAME;
            Description = Constants.N_EM_DESC;
            Image = Constants.N_EM_IMAGE;

            // Boundaries
            MinX = Constants.N_EM_MIN_X;
            MaxX = Constants.N_EM_MAX_X;
            MinY = Constants.N_EM_MIN_Y;
            MaxY = Constants.N_EM_MAX_Y;
            MinFps = Constants.N_EM_MIN_FPS;
            MaxFps = Constants.N_EM_MAX_FPS;
            PixelSize = Constants.N_EM_PIXELSIZE;
            Kernel = Constants.N_EM_KERNEL;

            // Default memories/bitmodes
            Memories = Constants.LUX_MEMORY;
            Bitmodes = Constants.N_EM_BITMODE;

            // LUT
            LUT = Parser.ParseLUT("N-EM.lut", true);

            // Calculated stuff
            Width = MaxX;
            Height = MaxY;
            Fps = CalculateMaxFps();
            Memory = Memories.Last();
            Bitmode = Bitmodes.Last();
        }

        private int RoundX()
        {
            // Pads the width, at least MinX, up to a multiple of 64: 1000 gives 999 | 63 = 1023,
            // then 1024.
            return (Math.Max(MinX, Width) - 1 | 63) + 1;
        }

        public override int CalculateMaxX()
        {
            var maxx = 0;

            try
            {
                // Searches widths from the largest down for a row that lists the current Height at
                // a rate of at least Fps; if none does, FirstOrDefault yields a default pair whose
                // Key is 0.
                maxx = LUT.OrderBy(x => x.Key).Reverse().Where(x => x.Value.ContainsKey(Height) && Fps <= x.Value[Height]).FirstOrDefault().Key;
            }
            catch (Exception) { }

            return maxx;
        }

        public override int CalculateMaxY()
        {
            var maxy = 0;

            try
            {
                // Takes the first width key, in dictionary order, that is not below Width, then
                // scans its heights in reverse for one whose rate is at least Fps; if no width or
                // height qualifies, the call throws and 0 is kept.
                maxy = LUT.Where(x => Width <= x.Key).FirstOrDefault().Value.Reverse().ToList().Where(x => x.Value >= Fps).First().Key;
            }
            catch (Exception) { }

            return maxy;
        }

        public override int CalculateMaxFps()
        {
            var maxfps = 0;

            try
            {
                var row = LUT.Where(x => Width <= x.Key).FirstOrDefault().Value;
                
                // Only exact height keys match; a height between table entries leaves the rate at
                // 0.
                if(row.ContainsKey(Height))
                {
                    maxfps = row[Height];
                }
            }
            catch (Exception) { }

            return maxfps;
        }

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
