using System;
using System.Linq;

namespace NorlaLix.Models
{
    /// <summary>
    /// Represents PromonU1000
    /// </summary>
    public class PromonU1000 : StreamingCamera
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PromonU1000"/> class.
        /// </summary>
        public PromonU1000()
        {
            Name = Constants.PROMON_U1000_NAME;
            Description = Constants.PROMON_U1000_DESC;
            Image = Constants.PROMON_U750_IMAGE;
            MinX = Constants.PROMON_U1000_MIN_X;
            MaxX = Constants.PROMON_U1000_MAX_X;
            MinY = Constants.PROMON_U1000_MIN_Y;
            MaxY = Constants.PROMON_U1000_MAX_Y;
            IncY = Constants.PROMON_U1000_INC_Y;
            MaxFps = Constants.PROMON_U1000_MAX_FPS;
            PixelSize = Constants.PROMON_U1000_PIXELSIZE;
            Memories = Constants.STREAMING_MEMORY;

            // Width to height to maximum fps table, read by the inherited StreamingCamera lookups.
            LUT = Parser.ParseLUT("PromonU1000.lut");

            // Starting frame rate paired with the full MaxX by MaxY frame.
            Fps = 138;
            Width = MaxX;
            Height = MaxY;
            Memory = Memories.Last();
        }

        /// <summary>
        /// Calculates the maximum recording length.
        /// </summary>
        public override float CalculateMaxLength()
        {            
            // No multiplier is applied, unlike the Promon 500 series. The frames count below
            // matches this.
            return CalculateLength(Width);
        }

        /// <summary>
        /// Calculates the maximum recording length in frames.
        /// </summary>
        public override long CalculateMaxLengthFrames()
        {
            return CalculateLengthFrames(Width);
        }
    }
}
