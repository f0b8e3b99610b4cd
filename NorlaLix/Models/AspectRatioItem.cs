/*
 * Plain data holder pairing a float value with its display name.
 */
namespace NorlaLix.Models
{
	public class AspectRatioItem
	{
		public float Value { get; set; }

		public string Name { get; set; }
	}
}
