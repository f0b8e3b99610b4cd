namespace NorlaLix.Models
{
    /// <summary>
    /// Square 1664 × 1664 sensor with 6.5 pixel size and a single bit mode.
    /// </summary>
    public class L_VIT_1000 : BaseCamera
    {
        public L_VIT_1000() : base("L-VIT 1000")
        {
            // MaxX and MaxY bound the pixel count in the lens calculator, and PixelSize enters
            // every lens formula.
            MaxX = 1664;
            MaxY = 1664;
            PixelSize = 6.5f;
            // One bit mode only, pairing 10 with 1.
            BitModes = new BitModeItem[] { new BitModeItem(10, 1) };
            IsSelected = true;
            Image = Constants.LVIT_1000_IMAGE;
            Subtitle = "Self-Contained Live View Appliance with integrated Lens, Battery and storage";
            Description = "Features 2.85 inch Sunlight-Readable full VGA display for live display of up to 3 HD channels. Fiber output interface for live viewing Display output using only single Fiber " +
                "pair. Supports Global Shutter adjustments. Supports Variable Bit mode as per application such as Bright field or Retinal Blood Flow or Internal Light Injection (ILI). " +
                "Supports on-the-go selective digital bit truncation or expansion for HD signal capture and analysis." +
                "VIT resolution can be used to image different samples, with supported spatial resolution in the range of  800 nm to 125 nm. " +
                "Direct to disk recording supports Full Resolution image analysis for offline Retinal Blood Flow measurements.";
        }
    }
}
