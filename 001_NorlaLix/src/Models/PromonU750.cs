namespace NorlaLix.Models
{
    /// <summary>
    /// 1288 × 968 sensor with 6.5 pixel size; the calculator starts at 1288 pixels for this camera.
    /// </summary>
    public class PromonU750 : BaseCamera
    {
        public PromonU750() : base("Promon-U 750")
        {
            MaxX = 1288;
            MaxY = 968;
            PixelSize = 6.5f;
            IsSelected = true;
            Image = Constants.PROMON_U750_IMAGE;
            Subtitle = "Self-Contained Live View Appliance with integrated Lens, Battery and storage";
            // The parts are joined without spaces after the semicolons.
            Description = "Featuring 2.85 inch Sunlight-Readable full VGA display;"+
                "Live display of up to 3 full HD video channels;"+
                "Dual ADVT with Fast Analog Amplifier for fast and noiseless output;"+
                "Fiber output interface for live viewing Display output using only single Fiber pair;"+
                "Supports Variable Bit mode as per application such as Bright field or Retinal Blood Flow or Internal Light Injection (ILI);"+
                "Supports on-the-go selective digital bit truncation or expansion for HD signal capture and analysis;"+
                "Direct to disk recording supports Full Resolution image analysis for offline Retinal Blood Flow measurements";
        }
    }
}
