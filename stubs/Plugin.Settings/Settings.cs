// Stand-in for Xam.Plugins.Settings: values kept in a JSON file, like the platform's preferences,
// in the device's data folder (until a device sets it, a folder of its own under the temp folder).
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Plugin.Settings.Abstractions;

namespace Plugin.Settings.Abstractions
{
    public interface ISettings
    {
        bool GetValueOrDefault(string key, bool defaultValue);
        string GetValueOrDefault(string key, string defaultValue);
        bool AddOrUpdateValue(string key, bool value);
        bool AddOrUpdateValue(string key, string value);
    }
}

namespace Plugin.Settings
{
    public static class CrossSettings
    {
        public static string Folder { get; set; } = Path.Combine(Path.GetTempPath(), "MountainsWeather.Settings");

        public static ISettings Current { get; } = new FileSettings();

        private class FileSettings : ISettings
        {
            private static string FilePath => Path.Combine(Folder, "settings.json");

            public bool GetValueOrDefault(string key, bool defaultValue)
                => bool.Parse(GetValueOrDefault(key, defaultValue.ToString()));

            public string GetValueOrDefault(string key, string defaultValue)
                => Load().TryGetValue(key, out var value) ? value : defaultValue;

            public bool AddOrUpdateValue(string key, bool value) => AddOrUpdateValue(key, value.ToString());

            public bool AddOrUpdateValue(string key, string value)
            {
                lock (this)
                {
                    var values = Load();
                    values[key] = value;
                    Directory.CreateDirectory(Folder);
                    File.WriteAllText(FilePath, JsonConvert.SerializeObject(values));
                    return true;
                }
            }

            private static Dictionary<string, string> Load()
                => File.Exists(FilePath)
                    ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(FilePath))
                    : new Dictionary<string, string>();
        }
    }
}
