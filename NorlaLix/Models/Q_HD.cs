/*
 * Describes a fixed-resolution high-speed camera whose frame rate and frame size come from the
 * first entry of a preset resolution list instead of a timing formula. The X and Y limits are
 * fixed bounds, the fps limit is the active preset's, and recording length uses the current Width.
 */
using System;
using System.Linq;

namespace NorlaLix.Models
{
    public class Q_HD : HighspeedCamera
    {
        public Q_HD()
        {
            Name = Constants.Q_HD_NAME;
            Description = Constants.Q_HD_DESC;
            Image = Constants.C_SERIES_IMAGE;

            MinX = Constants.Q_SERIES_MIN_X;
            MaxX = 1920;
            MinY = Constants.Q_SERIES_MIN_Y;
            MaxY = 1080;
            MinFps = Constants.Q_SERIES_MIN_FPS;
            MaxFps = Constants.Q_SERIES_MAX_FPS;
            PixelSize = Constants.Q_HD_PIXELSIZE;
            Kernel = Constants.Q_SERIES_KERNEL;
            Memories = Constants.HIGHSPEED_MEMORY;
            Resolutions = Constants.Q_HD_Resolution;
            // Fps, Width and Height below are read from this preset, so ActiveRes must be set
            // first; an empty Resolutions list makes First throw here.
            ActiveRes = Resolutions.First();

            Fps = ActiveRes.MaxFps;
            Width = ActiveRes.Width;
            Height = ActiveRes.Height;
            Memory = Memories.Last();
        }

        /// <summary>
        /// Calculates the maximum frames per second.
        /// </summary>
        public override int CalculateMaxFps()
        {
            return ActiveRes.MaxFps;
        }

        /// <summary>
        /// Calculates the maximum recording length.
        /// </summary>
        public override float CalculateMaxLength()
        {
            return CalculateLength(Width);
        }

        /// <summary>
        /// Calculates the maximum recording length in frames.
        /// </summary>
        public override long CalculateMaxLengthFrames()
        {
            return CalculateLengthFrames(Width);
        }

        public override int CalculateMaxX()
        {
            return MaxX;
        }

        public override int CalculateMaxY()
        {
            return MaxY;
        }
    }
}
