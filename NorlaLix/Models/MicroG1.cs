/*
 * Sets up a self-contained streaming camera from Constants and a table parsed from MicroG1.lut. It
 * starts at a fixed 105 fps at full size with the last memory and bitmode, and hands recording
 * length to the base class's width-based calculation.
 */
using System;
using System.Linq;
using Xamarin.Forms;

namespace NorlaLix.Models
{
    public class MicroG1 : StreamingCamera
    {
        public MicroG1()
            : base()
        {
            // Type
            CamType = CameraType.SelfContained;

            // Information
            Name = Constants.MICRO_G1_NAME;
            Description = Constants.MICRO_G1_DESC;
            Image = Constants.MICRO_G1_IMAGE;

            // Boundaries
            MinX = Constants.MICRO_G1_MIN_X;
            MaxX = Constants.MICRO_G1_MAX_X;
            MinY = Constants.MICRO_G1_MIN_Y;
            MaxY = Constants.MICRO_G1_MAX_Y;
            IncY = Constants.MICRO_G1_INC_Y;
            MaxFps = Constants.MICRO_G1_MAX_FPS;
            PixelSize = Constants.MICRO_G1_PIXELSIZE;

            // Memories
            Memories = Constants.MICRO_G1_MEMORY;

            // LUT
            LUT = Parser.ParseLUT("MicroG1.lut", false);

            // Calculated stuff
            Fps = 105;
            Width = MaxX;
            Height = MaxY;
            Memory = Memories.Last();
            Bitmode = Bitmodes.Last();
        }

        public override float CalculateMaxLength()
        {
            // Passes the unpadded Width, whereas N_EM passes its width rounded up to a multiple of
            // 64.
            return CalculateLength(Width);
        }

        public override long CalculateMaxLengthFrames()
        {
            // Uses the same width as CalculateMaxLength, so the frame count and the seconds agree.
            return CalculateLengthFrames(Width);
        }
    }
}
