namespace NorlaLix.Models
{
	/// <summary>
	/// Sets no sensor size or pixel size, so the lens calculator uses whatever defaults the base
	/// type provides.
	/// </summary>
	public class M_VIT : BaseCamera
	{
        public M_VIT() : base("M-VIT") 
        {
            Image = Constants.MVIT_IMAGE;
            Description = "HD 1080p display and YUV video output;" +
                "Capabilities range from gamma and baseband control to an integrated frame buffer, enabling improved integration and application to consumer products;" +
                "Suitable for embedded applications such as set top boxes, convergence appliances, PVRs, and game consoles;" +
                "Contour enhancement, H/V scaling and 3:2 & 2:2 pull-down detection; "+
                "Supports tunable resolution through Uniview software";
        }
	}
}
