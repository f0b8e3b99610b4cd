namespace NorlaLix.Models
{
	/// <summary>
	/// Sets no sensor data, so the calculator relies on the base defaults.
	/// </summary>
	public class Q_Series : BaseCamera
	{
		public Q_Series() : base("Q-Series ACA")
		{
            Image = Constants.Q_SERIES_IMAGE;
            Description = "The ideal solution for Confocal, STED, STORM, SPIN, NLO, SPIM, Visible Light OCT, etc. and other applications that require high speed illumination.";
        }
	}
}
