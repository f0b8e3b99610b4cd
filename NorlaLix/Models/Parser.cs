/*
 * Reads a binary lookup table embedded as an assembly resource into a two-level dictionary. The
 * stream opens with three header entries (first key, key step, last key), then rows that each hold
 * a label followed by one value per key. Entries are read as little-endian unsigned 16-bit, or as
 * 32-bit when v2 is set, and each is cast to int.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Linq;

namespace NorlaLix.Models
{
    public static class Parser
    {
        public static Dictionary<int, Dictionary<int, int>> ParseLUT(string filename, bool v2 = false)
        {
            Dictionary<int, Dictionary<int, int>> items = new Dictionary<int, Dictionary<int, int>>();
            var assembly = typeof(App).GetTypeInfo().Assembly;
            // Single throws unless exactly one resource name ends with filename, ignoring case.
            string resource = assembly.GetManifestResourceNames().Single(r => r.EndsWith(filename, StringComparison.OrdinalIgnoreCase));
            var stream = assembly.GetManifestResourceStream(resource);

            try
            {
                using (BinaryReader reader = new BinaryReader(stream))
                {
                    // Entry count comes from the byte length divided by the entry size.
                    long count = stream.Length / (v2 ? 4 : 2);
                    int min = (int)(v2 ? reader.ReadUInt32() : reader.ReadUInt16());
                    int diff = (int)(v2 ? reader.ReadUInt32() : reader.ReadUInt16());
                    int max = (int)(v2 ? reader.ReadUInt32() : reader.ReadUInt16());
                    // Number of keys per row: min 10, diff 5, max 30 gives 5; a diff of 0 throws
                    // DivideByZeroException.
                    int values = (max - min) / diff + 1;
                    // Each row holds a label plus its values. With 5 values and 63 entries, (63 -
                    // 3) / 6 gives 10 rows, and a trailing partial row is left unread.
                    long lines = (count - 3 /*3 header entries*/) / (values + 1);
                    for (int line = 0; line < lines; line++)
                    {
                        int label = (int)(v2 ? reader.ReadUInt32() : reader.ReadUInt16());
                        Dictionary<int, int> subitems = new Dictionary<int, int>();
                        for (int i = 0; i < values; i++)
                        {
                            // Keys run min, min + diff, …, so with the example above they are 10
                            // to 30.
                            subitems[min + (i * diff)] = (int)(v2 ? reader.ReadUInt32() : reader.ReadUInt16());
                        }
                        // A repeated label replaces the earlier row.
                        items[label] = subitems;
                    }
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
            return items;
        }
    }
}
