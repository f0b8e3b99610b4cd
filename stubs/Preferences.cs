// Stand-in for Xamarin.Essentials.Preferences, whose served netstandard build only throws: the
// values are kept in a file in the local application data folder, so they survive a restart.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Xamarin.Essentials
{
    public static class Preferences
    {
        static string FilePath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "preferences.txt");

        public static bool Get(string key, bool defaultValue)
        {
            return Load().TryGetValue(key, out var value) ? bool.Parse(value) : defaultValue;
        }

        public static void Set(string key, bool value)
        {
            var values = Load();
            values[key] = value.ToString();
            File.WriteAllLines(FilePath, values.Select(x => x.Key + "=" + x.Value));
        }

        static Dictionary<string, string> Load()
        {
            if (!File.Exists(FilePath))
            {
                return new Dictionary<string, string>();
            }
            return File.ReadAllLines(FilePath).Select(x => x.Split('=')).ToDictionary(x => x[0], x => x[1]);
        }
    }
}
