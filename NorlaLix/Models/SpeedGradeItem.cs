/*
 * Pairs an index with a display name; the constructor stores its value argument as Name.
 */
using System;

namespace NorlaLix.Models
{
    public class SpeedGradeItem
    {
        public int Index { get; set; }
        public string Name { get; set; }

        public SpeedGradeItem(int index, string value)
        {
            Index = index;
            Name = value;
        }
    }
}
