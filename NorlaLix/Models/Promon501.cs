using System;
using System.Linq;
using Xamarin.Forms;

namespace NorlaLix.Models
{
    /// <summary>
    /// Represents Promon 501.
    /// </summary>
    public class Promon501 : StreamingCamera
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Promon501"/> class.
        /// </summary>
        public Promon501(string name, ImageSource image) : this()
        {
            // this() runs first and sets every default, so only Name and Image are replaced here.
            Name = name;
            Image = image;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Promon501"/> class.
        /// </summary>
        public Promon501()
        {
            Name = Constants.PROMON_501_NAME;
            Description = Constants.PROMON_501_DESC;
            Image = Constants.PROMON_501_IMAGE;
            MinX = Constants.PROMON_501_MIN_X;
            MaxX = Constants.PROMON_501_MAX_X;
            MinY = Constants.PROMON_501_MIN_Y;
            MaxY = Constants.PROMON_501_MAX_Y;
            IncY = Constants.PROMON_501_INC_Y;
            MaxFps = Constants.PROMON_501_MAX_FPS;
            PixelSize = Constants.PROMON_501_PIXELSIZE;
            Memories = Constants.STREAMING_MEMORY;

            // Width to height to maximum fps table, read by the inherited StreamingCamera lookups.
            LUT = Parser.ParseLUT("Promon501.lut");

            // Starting frame rate paired with the full MaxX by MaxY frame.
            Fps = 85;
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
            return CalculateLengthFrames(Width) * 2;
        }
    }
}
