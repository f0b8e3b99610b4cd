/*
 * Wraps a single float memory value in a settable Value property.
 */
namespace NorlaLix.Models
{
    public class MemoryItem
    {
        public float Value { get; set; }

        public MemoryItem(float value)
        {
            Value = value;
        }
    }
}
