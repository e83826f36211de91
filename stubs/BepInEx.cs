// Stand-in for the BepInEx mod loader: the plug-in base class, its attributes, its log and its
// config file. The config file does the real work: it is read, and written with every bound entry.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using BepInEx.Configuration;
using BepInEx.Logging;
using UnityEngine;

namespace BepInEx
{
    public abstract class BaseUnityPlugin : MonoBehaviour
    {
        protected BaseUnityPlugin()
        {
            var info = GetType().GetCustomAttribute<BepInPlugin>();
            Logger = new ManualLogSource(info.Name);
            Config = new ConfigFile(Path.Combine("BepInEx", "config", $"{info.GUID}.cfg"));
        }

        public ConfigFile Config { get; }

        protected ManualLogSource Logger { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class BepInPlugin : Attribute
    {
        /// <summary>
        /// Version is ignored here, whereas BepInEx stores it as the plug-in's version.
        /// </summary>
        public BepInPlugin(string GUID, string Name, string Version)
        {
            this.GUID = GUID;
            this.Name = Name;
        }

        public string GUID { get; }

        public string Name { get; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class BepInDependency : Attribute
    {
        [Flags]
        public enum DependencyFlags
        {
            HardDependency = 1,
            SoftDependency = 2
        }

        public BepInDependency(string DependencyGUID, DependencyFlags Flags = DependencyFlags.HardDependency)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class BepInIncompatibility : Attribute
    {
        public BepInIncompatibility(string IncompatibilityGUID)
        {
        }
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource
    {
        private readonly string sourceName;

        public ManualLogSource(string sourceName)
        {
            this.sourceName = sourceName;
        }

        public void LogMessage(object data)
        {
            Console.WriteLine($"[Message:{sourceName}] {data}");
        }

        public void LogWarning(object data)
        {
            Console.WriteLine($"[Warning:{sourceName}] {data}");
        }
    }
}

namespace BepInEx.Configuration
{
    /// <summary>
    /// A file of [section] headers and "key = value" lines; "#" starts a comment line.
    /// </summary>
    public class ConfigFile
    {
        private readonly string configFilePath;
        private readonly Dictionary<(string, string), string> fileValues = new Dictionary<(string, string), string>();
        private readonly List<(string section, string key, string description, object value)> entries = new List<(string, string, string, object)>();

        public ConfigFile(string configPath)
        {
            configFilePath = configPath;
            if (File.Exists(configPath))
            {
                string section = "";
                foreach (string line in File.ReadAllLines(configPath).Select(l => l.Trim()))
                {
                    if (line.StartsWith("[") && line.EndsWith("]"))
                    {
                        section = line.Substring(1, line.Length - 2);
                    }
                    else if (!line.StartsWith("#") && line.Contains("="))
                    {
                        string[] keyAndValue = line.Split(new[] { '=' }, 2);
                        fileValues[(section, keyAndValue[0].Trim())] = keyAndValue[1].Trim();
                    }
                }
            }
        }

        public bool SaveOnConfigSet { get; set; } = true;

        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, ConfigDescription configDescription)
        {
            T value = fileValues.TryGetValue((section, key), out string text)
                ? (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture)
                : defaultValue;
            // Each call adds a new entry, even for a section and key already bound; BepInEx
            // returns the existing entry instead.
            entries.Add((section, key, configDescription.Description, value));
            if (SaveOnConfigSet)
            {
                Save();
            }
            return new ConfigEntry<T>(value);
        }

        private void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(configFilePath));
            var lines = new List<string>();
            foreach (var section in entries.GroupBy(entry => entry.section))
            {
                lines.Add($"[{section.Key}]");
                foreach (var entry in section)
                {
                    string text = Convert.ToString(entry.value, CultureInfo.InvariantCulture);
                    lines.Add("");
                    lines.Add($"## {entry.description}");
                    lines.Add($"{entry.key} = {(entry.value is bool ? text.ToLowerInvariant() : text)}");
                }
                lines.Add("");
            }
            File.WriteAllLines(configFilePath, lines);
        }
    }

    public class ConfigEntry<T>
    {
        internal ConfigEntry(T value)
        {
            Value = value;
        }

        /// <summary>
        /// Value is read-only here; in BepInEx it can be set, and setting it saves the file when
        /// SaveOnConfigSet is true.
        /// </summary>
        public T Value { get; }
    }

    public class ConfigDescription
    {
        /// <summary>
        /// The acceptable values and tags are dropped, whereas BepInEx keeps them on the
        /// description.
        /// </summary>
        public ConfigDescription(string description, AcceptableValueBase acceptableValues, params object[] tags)
        {
            Description = description;
        }

        public string Description { get; }
    }

    public abstract class AcceptableValueBase
    {
    }
}
