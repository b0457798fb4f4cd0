/*
 * Keeps the program's name and the settings object that Init loads from config.xml and Save writes
 * back.
 */
using BradeRia.Models.BaseConfigs;
using System;
using System.IO;
using System.Xml.Serialization;

namespace BradeRia.Helpers
{
    /// <summary>
    /// The program's name and its settings, kept in an XML file beside the program.
    /// </summary>
    public static class GlobalData
    {
        public static string ApplicationName { get; set; }

        public static AppConfig Config { get; private set; } = new();

        public static string ConfigPath { get; } = Path.Combine(AppContext.BaseDirectory, "config.xml");

        private static readonly XmlSerializer Serializer = new(typeof(AppConfig));

        /// <summary>
        /// Without the file, Config keeps its defaults from new AppConfig().
        /// </summary>
        public static void Init()
        {
            if (!File.Exists(ConfigPath)) return;
            using var stream = File.OpenRead(ConfigPath);
            Config = (AppConfig)Serializer.Deserialize(stream);
        }

        public static void Save()
        {
            // File.Create empties an existing file before writing, so the file always holds just
            // the current Config.
            using var stream = File.Create(ConfigPath);
            Serializer.Serialize(stream, Config);
        }
    }
}
