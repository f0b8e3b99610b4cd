/*
 * Pairs an index with a display name for one interface speed choice, filled through the
 * constructor.
 */
using System;

namespace NorlaLix.Models
{
    public class InterfaceSpeedItem
    {
        public int Index { get; set; }
        public string Name { get; set; }

        public InterfaceSpeedItem(int index, string name)
        {
            Index = index;
            Name = name;
        }
    }
}
