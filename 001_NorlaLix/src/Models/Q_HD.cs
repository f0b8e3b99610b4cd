namespace NorlaLix.Models
{
	/// <summary>
	/// 2048 × 1080 sensor, 6.5 pixel size, with four bit modes pairing 8 to 14 with 0 to 3.
	/// </summary>
	public class Q_HD : BaseCamera
	{
        public Q_HD() : base("Q-HD") 
        { 
            MaxX = 2048;
            MaxY = 1080;
            PixelSize = 6.5f;
            BitModes = new BitModeItem[] { new BitModeItem(8, 0), new BitModeItem(10, 1), new BitModeItem(12, 2), new BitModeItem(14, 3) };
            Image = Constants.Q_HD_IMAGE;
            Description = "The ideal solution for Confocal, STED, STORM, SPIN, NLO, SPIM, Visible Light OCT, etc. and other applications that require high speed illumination. " +
                "Capable of imaging HD resolution at 300 fps, operative in free-running and reset/async trigger mode. Adjustable B/W depth ensures maximum dynamic range. " +
                "Requires camera controller and USB 3.0 cable.";
        }
	}
}
