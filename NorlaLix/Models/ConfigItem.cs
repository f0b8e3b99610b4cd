/*
 * One configuration choice: an index, a short name and a description; the constructor stores its
 * value argument as Name.
 */
using System;

namespace NorlaLix.Models
{
    public class ConfigItem
    {
        public int Index { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }

        public ConfigItem(int index, string value, string description)
        {
            Index = index;
            Name = value;
            Description = description;
        }
    }
}
