using Avalonia.Platform;
using BradeRia.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace BradeRia.Helpers
{
    /// <summary>
    /// Reads and writes the program's XML data, and builds a model's setting options from its
    /// option file (Assets/Datas/Devices/{link}) and the language texts "key:label|key:label".
    /// </summary>
    public class XmlDataService(GlobalVariable globalVariable)
    {
        private readonly Dictionary<string, DeviceConfiguration> _deviceConfigurations = [];

        /// <summary>
        /// An avares:// resource read as T; null when it is missing or does not read as T.
        /// </summary>
        public T Deserialize<T>(Uri uri)
        {
            try
            {
                using var stream = AssetLoader.Open(uri);
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
            catch (Exception)
            {
                return default;
            }
        }

        public T XmlDeserialize<T>(TextReader reader) => (T)new XmlSerializer(typeof(T)).Deserialize(reader);

        public void Save<T>(T data, string path)
        {
            using var writer = new StreamWriter(path);
            new XmlSerializer(typeof(T)).Serialize(writer, data);
        }

        public T DeepCopyByXml<T>(T data)
        {
            var serializer = new XmlSerializer(typeof(T));
            using var stream = new MemoryStream();
            serializer.Serialize(stream, data);
            stream.Position = 0;
            return (T)serializer.Deserialize(stream);
        }

        /// <summary>
        /// The options of the setting listed as langId in the model's option file, within its
        /// Minimum and Maximum; null when the model has no such setting.
        /// </summary>
        public List<KeyValueBase> GetCommandForKeyValue(string langId, string link)
        {
            var command = GetCommand(langId, link);
            if (command == null) return null;
            return GetOptions(langId)
                .Where(o => !int.TryParse(o[0], out int key) || (!int.TryParse(command.Minimum, out int min) || key >= min) && (!int.TryParse(command.Maximum, out int max) || key <= max))
                .Select(o => new KeyValueBase(o[0], o[1], command.Minimum, command.Maximum, command.Default))
                .ToList();
        }

        /// <summary>
        /// The off and on texts (keys 0 and 1) of the switch listed as langId in the model's
        /// option file; null when the model has no such setting.
        /// </summary>
        public ToggleSwitchBase GetCommandForToggleSwitch(string langId, string link)
        {
            var command = GetCommand(langId, link);
            if (command == null) return null;
            var options = GetOptions(langId);
            return new ToggleSwitchBase
            {
                OffText = options.FirstOrDefault(o => o[0] == "0")?[1],
                OnText = options.FirstOrDefault(o => o[0] == "1")?[1],
                Default = command.Default == "1"
            };
        }

        private Command GetCommand(string langId, string link)
        {
            if (string.IsNullOrEmpty(link)) return null;
            if (!_deviceConfigurations.TryGetValue(link, out var configuration))
            {
                configuration = Deserialize<DeviceConfiguration>(new Uri("avares://DALNERIX Scan Product Software/Assets/Datas/Devices/" + link));
                _deviceConfigurations[link] = configuration;
            }
            return configuration?.Commands?.FirstOrDefault(c => c.SettingsList == langId);
        }

        private List<string[]> GetOptions(string langId) =>
            (globalVariable.LanguagePropertys?.FirstOrDefault(f => f.Name == langId)?.Text ?? "")
                .Split('|', StringSplitOptions.RemoveEmptyEntries)
                .Select(o => o.Split(':', 2))
                .Where(o => o.Length == 2)
                .ToList();
    }
}
