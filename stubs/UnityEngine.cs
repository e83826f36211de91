// Stand-in for the Unity engine: a plain model of the objects, components and asset bundles that
// the plug-in names, so that its code runs outside the game. It renders and plays nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        // Like Unity, every object created is kept, so that it can be found again by type and name.
        internal static readonly List<Object> all = new List<Object>();

        public Object()
        {
            all.Add(this);
        }

        public virtual string name { get; set; }
    }

    public class GameObject : Object
    {
        private readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            var component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            // Unity calls Awake as soon as the component is added; that is how BepInEx starts a plug-in.
            componentType.GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
            return component;
        }

        public T GetComponentInChildren<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class AudioSource : Component
    {
        public Audio.AudioMixerGroup outputAudioMixerGroup { get; set; }
    }

    /// <summary>
    /// Reads the placeholder bundle format: one prefab a line, its name and then the names of the
    /// UnityEngine components it holds; lines starting with "#" are comments.
    /// </summary>
    public class AssetBundle : Object
    {
        private readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

        public static AssetBundle LoadFromStream(Stream stream)
        {
            var bundle = new AssetBundle();
            using (var reader = new StreamReader(stream))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                    if (words.Length == 0 || words[0].StartsWith("#"))
                    {
                        continue;
                    }
                    var prefab = new GameObject(words[0]);
                    foreach (var componentName in words.Skip(1))
                    {
                        prefab.AddComponent(Type.GetType($"UnityEngine.{componentName}", true));
                    }
                    bundle.prefabs[prefab.name] = prefab;
                }
            }
            return bundle;
        }

        public T LoadAsset<T>(string name) where T : Object
        {
            prefabs.TryGetValue(name, out GameObject prefab);
            return prefab as T;
        }
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixerGroup : Object
    {
    }
}
