// Replacement of the settings plug-in: string settings kept in an XML file (settings.xml in the
// folder that DEVICE_DATA_DIR names, else ./device-data), so they survive a restart as a phone's
// preferences do.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Plugin.Settings.Abstractions;

namespace Plugin.Settings.Abstractions
{
    public interface ISettings
    {
        string GetValueOrDefault(string key, string defaultValue);
        bool AddOrUpdateValue(string key, string value);
    }
}

namespace Plugin.Settings
{
    public static class CrossSettings
    {
        public static ISettings Current { get; } = new FileSettings();
    }

    class FileSettings : ISettings
    {
        static string FilePath => Path.Combine(Environment.GetEnvironmentVariable("DEVICE_DATA_DIR") ?? "device-data", "settings.xml");

        static XElement Load() => File.Exists(FilePath) ? XElement.Load(FilePath) : new XElement("settings");

        static XElement Find(XElement root, string key) => root.Elements("setting").FirstOrDefault(e => (string)e.Attribute("key") == key);

        public string GetValueOrDefault(string key, string defaultValue) => Find(Load(), key)?.Value ?? defaultValue;

        public bool AddOrUpdateValue(string key, string value)
        {
            var root = Load();
            var setting = Find(root, key);
            if (setting == null)
                root.Add(setting = new XElement("setting", new XAttribute("key", key)));
            setting.Value = value ?? "";
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
            root.Save(FilePath);
            return true;
        }
    }
}
