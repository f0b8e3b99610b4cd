namespace NorlaLix.Models
{
    /// <summary>
    /// Largest sensor in this list, 3088 × 2076, so the calculator starts at 3088 pixels for it.
    /// </summary>
    public class L_VIT_2500 : BaseCamera
    {
        public L_VIT_2500() : base("L-VIT 2500")
        {
            MaxX = 3088;
            MaxY = 2076;
            PixelSize = 5.5f;
            // Four bit modes, pairing 10, 12, 14 and 16 with 0 through 3.
            BitModes = new BitModeItem[] { new BitModeItem(10, 0), new BitModeItem(12, 1), new BitModeItem(14, 2), new BitModeItem(16, 3) };
            IsSelected = true;
            Image = Constants.LVIT_2500_IMAGE;
            Subtitle = "Self-Contained Live View Appliance with integrated Lens, Battery and storage";
            Description = "Features 2.85 inch Sunlight-Readable full VGA display for live display of up to 3 HD channels. Fiber output interface for live viewing Display output using only single Fiber " +
                "pair. Supports Global Shutter adjustments. Supports Variable Bit mode as per application such as Bright field or Retinal Blood Flow or Internal Light Injection (ILI). " +
                "Supports on-the-go selective digital bit truncation or expansion for HD signal capture and analysis." +
                "VIT resolution can be used to image different samples, with supported spatial resolution in the range of  800 nm to 125 nm. " +
                "Direct to disk recording supports Full Resolution image analysis for offline Retinal Blood Flow measurements.";
        }
    }
}
