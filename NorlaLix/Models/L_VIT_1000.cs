/*
 * Models a high-speed camera whose reachable frame rate depends on image height through a fixed
 * lookup table. The constructor copies the sensor limits from Constants, builds the table and then
 * picks starting values from it, so the table and the memory and bit-mode lists must be set before
 * those defaults are read. CalculateMaxFps turns the current Height into a table index in two-row
 * steps. CalculateMaxY walks the table from its end to find the height step that still reaches the
 * current Fps. Recording-length results go through the base-class calculations with the width
 * rounded up to a multiple of 64.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Xamarin.Forms;

namespace NorlaLix.Models
{
    public class L_VIT_1000 : HighspeedCamera
    {
        /// <summary>
        /// Rates per height step: entry i serves heights up to 2·(i+1) rows. Values fall as the
        /// index grows, and the first four are equal.
        /// </summary>
        private readonly List<int> LUT;

        /// <summary>
        /// Field order matters here: LUT must exist before Fps is read from it, and Memories and
        /// Bitmodes before their last entries are taken.
        /// </summary>
        public L_VIT_1000()
        {
            // Information
            Name = Constants.L_VIT_1000_NAME;
            Description = Constants.L_VIT_1000_DESC;
            Image = Constants.L_VIT_IMAGE;

            // Boundaries
            MinX = Constants.L_VIT_1000_MIN_X;
            MaxX = Constants.L_VIT_1000_MAX_X;
            MinY = Constants.L_VIT_1000_MIN_Y;
            MaxY = Constants.L_VIT_1000_MAX_Y;
            MinFps = Constants.L_VIT_1000_MIN_FPS;
            MaxFps = Constants.L_VIT_1000_MAX_FPS;
            PixelSize = Constants.L_VIT_1000_PIXELSIZE;
            Kernel = Constants.L_VIT_1000_KERNEL;

            // Default memories/bitmodes
            Memories = Constants.LUX_MEMORY;
            Bitmodes = Constants.L_VIT_1000_BITMODE;

            // LUT
            LUT = new List<int> { 100000, 100000, 100000, 100000, 87565, 75414, 66225, 59031, 53248, 48496, 44523, 41152, 38255, 35739, 33534, 31585, 29850, 28296, 26896, 25627, 24473, 23419, 22451, 21561, 20738, 19976, 19267, 18608, 17992, 17415, 16874, 16366, 15888, 15436, 15010, 14607, 14224, 13861, 13517, 13189, 12876, 12578, 12294, 12022, 11761, 11512, 11273, 11044, 10824, 10615, 10412, 10216, 10028, 9846, 9671, 9502, 9338, 9181, 9028, 8880, 8738, 8599, 8465, 8336, 8210, 8087, 7969, 7854, 7742, 7633, 7527, 7425, 7324, 7227, 7132, 7040, 6950, 6862, 6776, 6693, 6612, 6532, 6454, 6379, 6305, 6232, 6162, 6093, 6025, 5959, 5894, 5831, 5769, 5709, 5649, 5591, 5534, 5478, 5424, 5370, 5318, 5266, 5215, 5166, 5117, 5069, 5023, 4977, 4931, 4887, 4844, 4801, 4759, 4717, 4677, 4637, 4598, 4559, 4521, 4484, 4447, 4411, 4375, 4341, 4306, 4272, 4239, 4206, 4174, 4142, 4111, 4080, 4050, 4020, 3990, 3961, 3932, 3904, 3876, 3849, 3822, 3795, 3769, 3743, 3717, 3692, 3667, 3642, 3618, 3594, 3571, 3547, 3524, 3502, 3479, 3457, 3435, 3414, 3392, 3371, 3350, 3330, 3310, 3290, 3270, 3250, 3231, 3212, 3193, 3174, 3156, 3138, 3120, 3102, 3084, 3067, 3050, 3033, 3016, 2999, 2983, 2966, 2950, 2934, 2919, 2903, 2888, 2872, 2857, 2842, 2827, 2813, 2798, 2784, 2770, 2756, 2742, 2728, 2714, 2701, 2688, 2674, 2661, 2648, 2636, 2623, 2610, 2598, 2585, 2573, 2561, 2549, 2537, 2525, 2514, 2502, 2491, 2479, 2468, 2457, 2446, 2435, 2424, 2413, 2402, 2392, 2381, 2371, 2361, 2350, 2340, 2330, 2320, 2310, 2301, 2291, 2281, 2272, 2262, 2253, 2244, 2234, 2225, 2216, 2207, 2198, 2189, 2181, 2172, 2163, 2155, 2146, 2138, 2129, 2121, 2113, 2105, 2096, 2088, 2080, 2072, 2065, 2057, 2049, 2041, 2034, 2026, 2019, 2011, 2004, 1996, 1989, 1982, 1975, 1967, 1960, 1953, 1946, 1939, 1932, 1926, 1919, 1912, 1905, 1899, 1892, 1886, 1879, 1873, 1866, 1860, 1853, 1847, 1841, 1835, 1828, 1822, 1816, 1810, 1804, 1798, 1792, 1786, 1780, 1775, 1769, 1763, 1757, 1752, 1746, 1741, 1735, 1729, 1724, 1718, 1713, 1708, 1702, 1697, 1692, 1686, 1681, 1676, 1671, 1666, 1661, 1656, 1651, 1646, 1641, 1636, 1631, 1626, 1621, 1616, 1611, 1607, 1602, 1597, 1593, 1588, 1583, 1579, 1574, 1570, 1565, 1560, 1556, 1552, 1547, 1543, 1538, 1534, 1530, 1525, 1521, 1517, 1513, 1509, 1504, 1500, 1496, 1492, 1488, 1484, 1480, 1476, 1472, 1468, 1464, 1460, 1456, 1452, 1448, 1444, 1441, 1437, 1433, 1429, 1425, 1422, 1418, 1414, 1411, 1407, 1403, 1400, 1396, 1392, 1389, 1385, 1382, 1378, 1375, 1371, 1368, 1365, 1361, 1358, 1354, 1351, 1348, 1344, 1341, 1338, 1334, 1331, 1328, 1325, 1321, 1318, 1315, 1312, 1309, 1305, 1302, 1299, 1296, 1293, 1290, 1287, 1284, 1281, 1278, 1275, 1272, 1269, 1266, 1263, 1260, 1257, 1254, 1251, 1248, 1246, 1243, 1240, 1237, 1234, 1231, 1229, 1226, 1223, 1220, 1218, 1215, 1212, 1210, 1207, 1204, 1202, 1199, 1196, 1194, 1191, 1188, 1186, 1183, 1181, 1178, 1176, 1173, 1170, 1168, 1165, 1163, 1160, 1158, 1155, 1153, 1151, 1148, 1146, 1143, 1141, 1139, 1136, 1134, 1131, 1129, 1127, 1124, 1122, 1120, 1117, 1115, 1113, 1111, 1108, 1106, 1104, 1102, 1099, 1097, 1095, 1093, 1091, 1088, 1086, 1084, 1082, 1080, 1078, 1075, 1073, 1071, 1069, 1067, 1065, 1063, 1061, 1059, 1057, 1055, 1052, 1050, 1048, 1046, 1044, 1042, 1040, 1038, 1036, 1034, 1032, 1031, 1029, 1027, 1025, 1023, 1021, 1019, 1017, 1015, 1013, 1011, 1009, 1008, 1006, 1000 };

            // Calculated stuff
            Fps = LUT.Last();
            // Starts at the full sensor size, with Fps set to the rate the table gives for its
            // tallest step.
            Width = MaxX;
            Height = MaxY;
            // The last memory and bit mode in their lists become the defaults; an empty list would
            // make Last throw here.
            Memory = Memories.Last();
            Bitmode = Bitmodes.Last();
        }

        /// <summary>
        /// Raises the width to at least MinX, then rounds it up to the next multiple of 64: for
        /// 100, 99 | 63 is 127 and adding 1 gives 128; 128 stays 128 because 127 | 63 is still 127.
        /// </summary>
        private int RoundX()
        {
            return (Math.Max(MinX, Width) - 1 | 63) + 1;
        }

        /// <summary>
        /// Width is not limited by frame rate on this model, so the full MaxX is always allowed.
        /// </summary>
        public override int CalculateMaxX()
        {
            return MaxX;
        }

        public override int CalculateMaxY()
        {
            // Searching from the end finds the last entry still at or above Fps. If Fps is above
            // every entry, LastIndexOf gives -1 and the result is 0. Equal values at the start (the
            // repeated 100000s) resolve to the last matching index, the tallest of those steps.
            var idx = LUT.LastIndexOf(LUT.AsEnumerable().Reverse().Where(x => x >= Fps).FirstOrDefault());
            // Each table step stands for two rows, the same step CalculateMaxFps divides Height
            // by; index 4 gives MinY + 8.
            return MinY + idx * 2;
        }

        public override int CalculateMaxFps()
        {
            // Rounds up, so a partial step counts as a full one: Height 5 gives 3 steps and index
            // 2; Height 10 gives index 4, which reads 87565.
            var rows = (int)Math.Ceiling(Height / 2d);
            // Clamping keeps the index in range: Height 0 reads the first entry, and any Height
            // past the table reads the last.
            var idx = Math.Max(0, Math.Min(LUT.Count - 1, rows - 1));
            return LUT[idx];
        }

        /// <summary>
        /// Both length figures use the width from RoundX rather than the raw Width.
        /// </summary>
        public override float CalculateMaxLength()
        {
            return CalculateLength(RoundX());
        }

        public override long CalculateMaxLengthFrames()
        {
            return CalculateLengthFrames(RoundX());
        }
    }
}
