// Stands in for the Xam.Plugins.Settings package (Plugin.Settings). A small stand-in: the values
// live in one JSON file, so they persist between runs; tests point FilePath at their own file.
using System;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Plugin.Settings.Abstractions;

namespace Plugin.Settings.Abstractions
{
    /// <summary>
    /// The package's ISettings does more. Its GetValueOrDefault and AddOrUpdateValue also take
    /// other value types and an optional file name, its AddOrUpdateValue returns bool, and it has
    /// Remove, Clear and Contains. Only string and int values are kept here.
    /// </summary>
    public interface ISettings
    {
        string GetValueOrDefault(string key, string defaultValue);
        int GetValueOrDefault(string key, int defaultValue);
        void AddOrUpdateValue(string key, string value);
        void AddOrUpdateValue(string key, int value);
    }
}

namespace Plugin.Settings
{
    public static class CrossSettings
    {
        static readonly JsonFileSettings current = new JsonFileSettings();

        public static ISettings Current => current;

        /// <summary>The settings file; setting it reloads the values from that file.</summary>
        public static string FilePath
        {
            get => current.Path;
            set => current.Load(value);
        }

        sealed class JsonFileSettings : ISettings
        {
            JObject values;

            public string Path { get; private set; }

            public JsonFileSettings()
            {
                Load(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "valbetra-settings.json"));
            }

            public void Load(string path)
            {
                lock (this)
                {
                    Path = path;
                    try { values = File.Exists(path) ? JObject.Parse(File.ReadAllText(path)) : new JObject(); }
                    catch (JsonException) { values = new JObject(); }
                }
            }

            public string GetValueOrDefault(string key, string defaultValue) => Get(key, defaultValue);
            public int GetValueOrDefault(string key, int defaultValue) => Get(key, defaultValue);
            public void AddOrUpdateValue(string key, string value) => Set(key, value);
            public void AddOrUpdateValue(string key, int value) => Set(key, value);

            T Get<T>(string key, T defaultValue)
            {
                lock (this)
                {
                    if (!values.TryGetValue(key, out var token)) return defaultValue;
                    try { return token.ToObject<T>(); }
                    catch (Exception) { return defaultValue; } // a stored value of another type
                }
            }

            void Set(string key, JToken value)
            {
                lock (this)
                {
                    values[key] = value;
                    var dir = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(Path));
                    Directory.CreateDirectory(dir);
                    var temp = Path + ".tmp";
                    File.WriteAllText(temp, values.ToString());
                    if (File.Exists(Path)) File.Replace(temp, Path, null); else File.Move(temp, Path);
                }
            }
        }
    }
}
