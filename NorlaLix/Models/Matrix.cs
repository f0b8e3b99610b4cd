/*
 * Copies the settings of every camera in the shared data store into flat CameraSettings records,
 * and writes a Matrix to an XML file. SaveConfigs rebuilds the Cameras list from the store.
 * SaveFile serializes whatever that list holds, so SaveConfigs has to run first for the file to
 * show the current state. Instance gives callers one shared Matrix to fill and save.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using NorlaLix.Services;
using Xamarin.Forms;

namespace NorlaLix.Models
{
    /// <summary>
    /// The current settings of every camera in the data store, written to the application data
    /// file.
    /// </summary>
    public class Matrix
    {
        public static Matrix Instance { get; } = new Matrix();

        public List<CameraSettings> Cameras { get; set; } = new List<CameraSettings>();

        public void SaveConfigs()
        {
            // Blocks the calling thread on the store's task until its items arrive.
            var items = DependencyService.Get<IDataStore<BaseCamera>>().GetItemsAsync().Result;
            // The list is replaced, not appended to, so saving twice still leaves one entry per
            // camera. A missing Config, Speedgrade or ActiveRes is stored as null.
            Cameras = items.Select(x => new CameraSettings()
            {
                Name = x.Name,
                Config = x.Config?.Name,
                Speedgrade = x.Speedgrade?.Name,
                Memory = x.Memory.Value,
                Bitmode = x.Bitmode.Value,
                Resolution = x.ActiveRes?.Text,
                InterfaceSpeed = x.InterfaceSpeed.Name,
                Width = x.Width,
                Height = x.Height,
                Fps = x.Fps
            }).ToList();
        }

        /// <summary>
        /// Replaces the file of that name in the local application data folder.
        /// </summary>
        public static void SaveFile(string filename, Matrix matrix)
        {
            var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), filename);
            using (var stream = File.Create(path))
            {
                new XmlSerializer(typeof(Matrix)).Serialize(stream, matrix);
            }
        }

        public class CameraSettings
        {
            public string Name { get; set; }
            public string Config { get; set; }
            public string Speedgrade { get; set; }
            public float Memory { get; set; }
            public int Bitmode { get; set; }
            public string Resolution { get; set; }
            public string InterfaceSpeed { get; set; }
            public int Width { get; set; }
            public int Height { get; set; }
            public int Fps { get; set; }
        }
    }
}
