namespace NorlaLix.Models
{
    /// <summary>
    /// 1568 × 1200 sensor with 6.5 pixel size; its description parts are joined without spaces
    /// after the semicolons.
    /// </summary>
    public class PromonU800 : BaseCamera
    {
        public PromonU800() : base("Promon-U 800")
        {
            MaxX = 1568;
            MaxY = 1200;
            PixelSize = 6.5f;
            IsSelected = true;
            Image = Constants.PROMON_U800_IMAGE;
            Subtitle = "Self-Contained Live View Appliance with integrated Lens, Battery and storage";
            Description = "Featuring 2.85 inch Sunlight-Readable full VGA display;" +
                "Live display of up to 3 full HD video channels;" +
                "Dual ADVT with Fast Analog Amplifier for fast and noiseless output;" +
                "Fiber output interface for live viewing Display output using only single Fiber pair;" +
                "Supports Variable Bit mode as per application such as Bright field or Retinal Blood Flow or Internal Light Injection (ILI);" +
                "Supports on-the-go selective digital bit truncation or expansion for HD signal capture and analysis;" +
                "Direct to disk recording supports Full Resolution image analysis for offline Retinal Blood Flow measurements";
        }
    }
}
