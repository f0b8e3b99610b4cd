/*
 * Provides the shared limit calculations for streaming cameras from a width-to-height-to-fps table
 * that each subclass fills in its constructor. Each calculation swallows exceptions and returns 0
 * when the table has no matching entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorlaLix.Models
{
    /// <summary>
    /// Represents streaming cameras
    /// </summary>
    public abstract class StreamingCamera : BaseCamera
    {
        protected Dictionary<int, Dictionary<int, int>> LUT = new Dictionary<int, Dictionary<int, int>>();

        public StreamingCamera()
        {
            CamType = CameraType.LongTimeRec;
        }

        /// <summary>
        /// Calculates the maximum X resolution.
        /// </summary>
        public override int CalculateMaxX()
        {
            int result = 0;
            try
            {
                // Widths are tried from largest down; only an exact Height key counts, and with no
                // match the default pair gives 0.
                result = LUT.OrderBy(x => x.Key).Reverse().Where(x => x.Value.ContainsKey(Height) && Fps <= x.Value[Height]).FirstOrDefault().Key;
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
                // Picks the first width at or above Width in the dictionary's own order, unsorted;
                // with none, Value is null, Reverse throws and the result stays 0.
                var y = LUT.Where(x => Width <= x.Key).FirstOrDefault().Value.Reverse().ToList();
                // Heights are scanned in reverse order, so the last height whose fps reaches Fps
                // wins; First throws when none does.
                result = y.Where(x => x.Value >= Fps).First().Key;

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
                var nearestWidth = LUT.FirstOrDefault(x => Width <= x.Key);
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
    }
}
