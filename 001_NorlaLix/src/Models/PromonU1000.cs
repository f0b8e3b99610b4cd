namespace NorlaLix.Models
{
    /// <summary>
    /// Shares the 1664 × 1664 sensor and 6.5 pixel size of the L-VIT 1000 but declares no bit modes
    /// and sets no subtitle here.
    /// </summary>
    public class PromonU1000 : BaseCamera
    {
        public PromonU1000() : base("Promon-U 1000")
        {
			MaxX = 1664;
			MaxY = 1664;
			PixelSize = 6.5f;
            IsSelected = true;
            Image = Constants.PROMON_U1000_IMAGE;
            Description = "Featuring 2.85 inch Sunlight-Readable full VGA display; Live display of up to 3 full HD video channels; " +
                "Dual ADVT with Fast Analog Amplifier for fast and noiseless output; " +
                "Fiber output interface for live viewing Display output using only single Fiber pair; " +
                "Supports Variable Bit mode as per application such as Bright field or Retinal Blood Flow or Internal Light Injection (ILI); " +
                "Supports on-the-go selective digital bit truncation or expansion for HD signal capture and analysis; " +
                "Direct to disk recording supports Full Resolution image analysis for offline Retinal Blood Flow measurements";

		}

    }
}
