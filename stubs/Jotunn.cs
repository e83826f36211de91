// Stand-in for the Jotunn modding library: a small working replacement of the parts the plug-in
// calls. The managers keep what they are given; where the game raises an event (its prefabs are
// ready, a config sync arrives from the server), one method here lets the host do so.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using BepInEx.Logging;
using Jotunn.Entities;
using UnityEngine;

namespace Jotunn
{
    public static class Main
    {
        public const string ModGuid = "com.jotunn.jotunn";
    }

    public static class Logger
    {
        private static readonly ManualLogSource logSource = new ManualLogSource("Jotunn");

        public static void LogMessage(object data)
        {
            logSource.LogMessage(data);
        }
    }
}

namespace Jotunn.Configs
{
    public class ConfigurationManagerAttributes
    {
        public bool IsAdminOnly { get; set; }
    }
}

namespace Jotunn.Utils
{
    public static class AssetUtils
    {
        /// <summary>
        /// Loads the bundle from the assembly's manifest resource whose name ends with bundleName.
        /// </summary>
        public static AssetBundle LoadAssetBundleFromResources(string bundleName, Assembly resourceAssembly)
        {
            string resourceName = resourceAssembly.GetManifestResourceNames().First(name => name.EndsWith(bundleName));
            using (var stream = resourceAssembly.GetManifestResourceStream(resourceName))
            {
                return AssetBundle.LoadFromStream(stream);
            }
        }
    }

    public enum CompatibilityLevel
    {
        EveryoneMustHaveMod
    }

    public enum VersionStrictness
    {
        Minor
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class NetworkCompatibilityAttribute : Attribute
    {
        public NetworkCompatibilityAttribute(CompatibilityLevel compatibilityLevel, VersionStrictness versionStrictness)
        {
        }
    }
}

namespace Jotunn.Entities
{
    public abstract class CustomEntity
    {
        // fixReference asks for the game's assets that the prefab names; the stand-in has none to put in.
        protected CustomEntity(GameObject prefab, bool fixReference)
        {
            Prefab = prefab;
        }

        public GameObject Prefab { get; }
    }

    public class CustomPrefab : CustomEntity
    {
        public CustomPrefab(GameObject prefab, bool fixReference) : base(prefab, fixReference)
        {
        }
    }

    public class CustomItem : CustomEntity
    {
        public CustomItem(GameObject prefab, bool fixReference) : base(prefab, fixReference)
        {
        }
    }

    public class CustomCreature : CustomEntity
    {
        public CustomCreature(GameObject prefab, bool fixReference) : base(prefab, fixReference)
        {
        }
    }

    public class CustomLocalization
    {
        // The translations by language and token.
        private readonly Dictionary<string, Dictionary<string, string>> translations = new Dictionary<string, Dictionary<string, string>>();

        public void AddTranslation(string language, Dictionary<string, string> languageTranslations)
        {
            if (!translations.TryGetValue(language, out var table))
            {
                translations[language] = table = new Dictionary<string, string>();
            }
            foreach (var translation in languageTranslations)
            {
                table[translation.Key] = translation.Value;
            }
        }

        /// <summary>
        /// The text of the token in the language, or null when there is none.
        /// </summary>
        public string TryTranslate(string language, string token)
        {
            string text = null;
            translations.TryGetValue(language, out var table);
            table?.TryGetValue(token, out text);
            return text;
        }
    }
}

namespace Jotunn.Managers
{
    public class PrefabManager
    {
        public static PrefabManager Instance { get; } = new PrefabManager();

        public static event Action OnVanillaPrefabsAvailable;

        public Dictionary<string, CustomPrefab> Prefabs { get; } = new Dictionary<string, CustomPrefab>();

        public void AddPrefab(CustomPrefab customPrefab)
        {
            Prefabs[customPrefab.Prefab.name] = customPrefab;
        }

        // The host's part: the game has created its own prefabs.
        public static void VanillaPrefabsAvailable()
        {
            OnVanillaPrefabsAvailable?.Invoke();
        }

        public static class Cache
        {
            /// <summary>
            /// The object of type T with that name: a GameObject, or a component on one.
            /// </summary>
            public static T GetPrefab<T>(string name) where T : UnityEngine.Object
            {
                return UnityEngine.Object.all.OfType<T>().FirstOrDefault(obj => obj.name == name);
            }
        }
    }

    public class ItemManager
    {
        public static ItemManager Instance { get; } = new ItemManager();

        public Dictionary<string, CustomItem> Items { get; } = new Dictionary<string, CustomItem>();

        public void AddItem(CustomItem customItem)
        {
            Items[customItem.Prefab.name] = customItem;
        }
    }

    public class CreatureManager
    {
        public static CreatureManager Instance { get; } = new CreatureManager();

        public Dictionary<string, CustomCreature> Creatures { get; } = new Dictionary<string, CustomCreature>();

        public void AddCreature(CustomCreature customCreature)
        {
            Creatures[customCreature.Prefab.name] = customCreature;
        }
    }

    public class LocalizationManager
    {
        public static LocalizationManager Instance { get; } = new LocalizationManager();

        private readonly CustomLocalization localization = new CustomLocalization();

        public CustomLocalization GetLocalization()
        {
            return localization;
        }
    }

    public class SynchronizationManager
    {
        public static event EventHandler<ConfigurationSynchronizationEventArgs> OnConfigurationSynchronized;

        // The host's part: the server's config has reached this client.
        public static void ConfigurationSynchronized(bool initialSynchronization)
        {
            OnConfigurationSynchronized?.Invoke(null, new ConfigurationSynchronizationEventArgs { InitialSynchronization = initialSynchronization });
        }
    }

    public class ConfigurationSynchronizationEventArgs : EventArgs
    {
        public bool InitialSynchronization { get; set; }
    }
}
