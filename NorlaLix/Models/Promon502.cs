using System;
using System.Linq;

namespace NorlaLix.Models
{
    /// <summary>
    /// Represents Promon 502.
    /// </summary>
    public class Promon502 : StreamingCamera
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Promon502"/> class.
        /// </summary>
        public Promon502()
        {
            Name = Constants.PROMON_502_NAME;
            Description = Constants.PROMON_502_DESC;
            Image = Constants.PROMON_501_IMAGE;
            MinX = Constants.PROMON_502_MIN_X;
            MaxX = Constants.PROMON_502_MAX_X;
            MinY = Constants.PROMON_502_MIN_Y;
            MaxY = Constants.PROMON_502_MAX_Y;
            IncY = Constants.PROMON_502_INC_Y;
            MaxFps = Constants.PROMON_502_MAX_FPS;
            PixelSize = Constants.PROMON_502_PIXELSIZE;
            Memories = Constants.STREAMING_MEMORY;

            // Width to height to maximum fps table, read by the inherited StreamingCamera lookups.
            LUT = Parser.ParseLUT("Promon502.lut");

            // Starting frame rate paired with the full MaxX by MaxY frame.
            Fps = 169;
            Width = MaxX;
            Height = MaxY;
            Memory = Memories.Last();
        }

        /// <summary>
        /// Calculates the maximum recording length.
        /// </summary>
        public override float CalculateMaxLength()
        {
            // The length is four times the plain memory-based length. The frames count below must
            // use the same factor.
            return CalculateLength(Width) * 4;
        }

        /// <summary>
        /// Calculates the maximum recording length in frames.
        /// </summary>
        public override long CalculateMaxLengthFrames()
        {
            // Keep this factor equal to the one in CalculateMaxLength.
            return CalculateLengthFrames(Width) * 4;
        }
    }
}
