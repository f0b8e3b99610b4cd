using System;
using System.Collections.Generic;
using System.Linq;

namespace NorlaLix.Models
{
    /// <summary>
    /// Represents Promon 2000.
    /// </summary>
    public class Promon2000 : BaseCamera
    {
        
        /// <summary>
        /// 4-dimentional lookup table for max fps (2 bit modes x 2 interface speeds x 
        /// x-positions (one position per 64 pixels) x y-positions (one position per 2 lines))
        /// Dictionary<x<y>>[bit-mode][interface-speed]
        /// </summary>
        private Dictionary<int, Dictionary<int, int>>[,] LUT = new Dictionary<int, Dictionary<int, int>>[2, 2];

        /// <summary>
        /// Initializes a new instance of the <see cref="Promon2000"/> class.
        /// </summary>
        public Promon2000()
        {
            CamType = CameraType.LongTimeRec;
            Name = Constants.PROMON_2000_NAME;
            Description = Constants.PROMON_2000_DESC;
            Image = Constants.PROMON_2000_IMAGE;
            MinX = Constants.PROMON_2000_MIN_X;
            MaxX = Constants.PROMON_2000_MAX_X;
            MinY = Constants.PROMON_2000_MIN_Y;
            MaxY = Constants.PROMON_2000_MAX_Y;
            IncY = Constants.PROMON_2000_INC_Y;
            MaxFps = Constants.PROMON_2000_MAX_FPS;
            PixelSize = Constants.PROMON_2000_PIXELSIZE;
            Memories = Constants.STREAMING_MEMORY;
            Bitmodes = Constants.PROMON_2000_BITMODE;
            InterfaceSpeeds = Constants.PROMON_2000_INTERFACESPEED;

            // Row index is Bitmode.Index (0 = 8 bit, 1 = 12 bit) and column is
            // InterfaceSpeed.Index (0 = 1 Gb, 1 = 10 Gb), so the file-to-slot pairing must match
            // the order of Bitmodes and InterfaceSpeeds.
            LUT[0, 0] = Parser.ParseLUT("Promon2000_8b_1Gb.lut", true);
            LUT[0, 1] = Parser.ParseLUT("Promon2000_8b_10Gb.lut", true);
            LUT[1, 0] = Parser.ParseLUT("Promon2000_12b_1Gb.lut", true);
            LUT[1, 1] = Parser.ParseLUT("Promon2000_12b_10Gb.lut", true);

            // The defaults are the first bit mode and the last interface speed, so the starting
            // state reads LUT[0, 1].
            Bitmode = Bitmodes.First();
            InterfaceSpeed = InterfaceSpeeds.Last();

            Fps = 1000;
            Width = MaxX;
            Height = MaxY;
            Memory = Memories.Last();
        }

        /// <summary>
        /// Calculates the maximum X resolution.
        /// </summary>
        public override int CalculateMaxX()
        {
            int result = 0;
            try
            {
                // Walks widths from widest to narrowest and keeps the first whose column has an
                // entry for Height that reaches Fps. If none matches, the default pair's Key gives
                // 0.
                result = LUT[Bitmode.Index, InterfaceSpeed.Index].OrderBy(x => x.Key).Reverse().Where(x => x.Value.ContainsKey(Height) && Fps <= x.Value[Height]).FirstOrDefault().Key;
            }
            catch (Exception)
            {
            }

            return result;
        }

        /// <summary>
        /// Calculates the maximum Y resolution.
        /// </summary>
        public override int CalculateMaxY()
        {
            int result = 0;
            try
            {
                // Takes the first width entry, in enumeration order, that is at least Width, then
                // searches its heights from the last entry back for one whose fps reaches Fps. If
                // no width qualifies, the null Value throws and 0 is returned. If no height
                // qualifies, First throws and 0 is returned.
                result = LUT[Bitmode.Index, InterfaceSpeed.Index].Where(x => Width <= x.Key).FirstOrDefault().Value.Reverse().ToList().Where(x => x.Value >= Fps).First().Key;
            }
            catch (Exception)
            {
            }

            return result;
        }

        /// <summary>
        /// Calculates the maximum frames per second.
        /// </summary>
        public override int CalculateMaxFps()
        {
            int result = 0;
            try
            {
                // If no width entry covers Width, the default pair has a null Value, so
                // ContainsKey throws and the result stays 0.
                var nearestWidth = LUT[Bitmode.Index, InterfaceSpeed.Index].Where(x => Width <= x.Key).FirstOrDefault();
                if (nearestWidth.Value.ContainsKey(Height))
                {
                    result = nearestWidth.Value[Height];
                }
            }
            catch (Exception)
            {
            }

            return result;
        }

        /// <summary>
        /// Calculates the maximum recording length.
        /// </summary>
        public override float CalculateMaxLength()
        {
            // In 8-bit mode the length is twice the plain memory-based length, and in 12-bit mode
            // it is unchanged.
            return CalculateLength(Width) * (Bitmode.Value == 8 ? 2 : 1);
        }

        /// <summary>
        /// Calculates the maximum recording length in frames.
        /// </summary>
        public override long CalculateMaxLengthFrames()
        {
            // Uses the same 8-bit doubling as CalculateMaxLength so that seconds and frames agree.
            return CalculateLengthFrames(Width) * (Bitmode.Value == 8 ? 2 : 1);
        }
    }
}
