using System;
using System.Linq;

namespace NorlaLix.Models
{
    /// <summary>
    /// Represents Promon 500.
    /// </summary>
    public class Promon500 : StreamingCamera
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Promon500"/> class.
        /// </summary>
        public Promon500()
        {
            Name = Constants.PROMON_500_NAME;
            Description = Constants.PROMON_500_DESC;
            Image = Constants.PROMON_501_IMAGE;
            MinX = Constants.PROMON_500_MIN_X;
            MaxX = Constants.PROMON_500_MAX_X;
            MinY = Constants.PROMON_500_MIN_Y;
            MaxY = Constants.PROMON_500_MAX_Y;
            IncY = Constants.PROMON_500_INC_Y;
            MaxFps = Constants.PROMON_500_MAX_FPS;
            PixelSize = Constants.PROMON_500_PIXELSIZE;
            Memories = Constants.STREAMING_MEMORY;

            // The table maps width to height to maximum fps. The inherited lookups in
            // StreamingCamera read it.
            LUT = Parser.ParseLUT("Promon500.lut");

            // Starting frame rate paired with the full MaxX by MaxY frame.
            Fps = 135;
            Width = MaxX;
            Height = MaxY;
            Memory = Memories.Last();
        }

        /// <summary>
        /// Calculates the maximum recording length.
        /// </summary>
        public override float CalculateMaxLength()
        {
            // The length is twice the plain memory-based length. The frames count below must use
            // the same factor.
            return CalculateLength(Width) * 2;
        }

        /// <summary>
        /// Calculates the maximum recording length in frames.
        /// </summary>
        public override long CalculateMaxLengthFrames()
        {
            // Keep this factor equal to the one in CalculateMaxLength.
            return CalculateLengthFrames(Width) * 2;
        }
    }
}
