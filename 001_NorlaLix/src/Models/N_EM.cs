namespace NorlaLix.Models
{
	/// <summary>
	/// The title is built from MaxX and MaxY before this constructor sets them, so it shows
	/// whatever values the base constructor left.
	/// </summary>
	public class N_EM : BaseCamera
	{
        public N_EM() : base("N-EM")
        {
            Title = MaxX + "x" + MaxY + " " + Name;
            Image = Constants.N_EM_IMAGE;
            Description = "- Low FPN and PRNU ensures excellent image uniformity" +
                "- Excellent post-processing capability thanks to high dynamic range 12-bit multi-channel video" +
                "- Near-optimum PRNU by individual read channel pixel response correction at minimum gain settings" +
                "- User friendly camera Graphical User Interface allows to optimize Gain, Horizontal and Vertical offset, Skimming rate, Trigger modes integration time and individual channel offset calibration" +
                "- Variable integration time can speed the live-mode frame rate at high light levels" +
                "- Maintains high frame rate performance in up to 10 pixel binning";
        }
	}
}
