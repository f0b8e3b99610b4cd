/*
 * Plain holder for an integer index and an integer value, both given to the constructor.
 */
namespace NorlaLix.Models
{
    public class BitModeItem
    {
        public int Index { get; set; }

        public int Value { get; set; }

		public BitModeItem(int index, int value)
		{
			Index = index;
			Value = value;
		}
    }
}
