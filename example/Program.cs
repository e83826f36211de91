// The game's part of a start, played for the plug-in: BepInEx creates it, the game makes its own
// prefabs, Spawn That configures the world's spawners and the server's config reaches this client.
// The config file is BepInEx/config/cynerel.CreepyCrawlies.cfg under the folder it runs in.
using System;
using System.Collections.Generic;
using CreepyCrawlies;
using Jotunn.Managers;
using SpawnThat.Spawners;
using SpawnThat.Spawners.WorldSpawner;
using UnityEngine;
using UnityEngine.Audio;

namespace CreepyCrawliesExample
{
    public static class Program
    {
        public static IReadOnlyCollection<WorldSpawnBuilder> WorldSpawners { get; private set; }

        public static CreepyCrawliesBundle Start()
        {
            var plugin = new GameObject("BepInEx_Manager").AddComponent<CreepyCrawliesBundle>();
            var arrowHit = new GameObject("sfx_arrow_hit").AddComponent<AudioSource>();
            arrowHit.outputAudioMixerGroup = new AudioMixerGroup { name = "SFX" };
            PrefabManager.VanillaPrefabsAvailable();
            WorldSpawners = SpawnerConfigurationManager.StartWorld();
            SynchronizationManager.ConfigurationSynchronized(true);
            return plugin;
        }

        public static void Main()
        {
            Start();
            Console.WriteLine($"Prefabs: {PrefabManager.Instance.Prefabs.Count}");
            Console.WriteLine($"Items: {ItemManager.Instance.Items.Count}");
            Console.WriteLine($"Creatures: {CreatureManager.Instance.Creatures.Count}");
            var sound = PrefabManager.Cache.GetPrefab<AudioSource>("SFX_Death_Bug_CC");
            Console.WriteLine($"Mixer group of SFX_Death_Bug_CC: {sound?.outputAudioMixerGroup?.name ?? "none"}");
            string creatureName = LocalizationManager.Instance.GetLocalization().TryTranslate("English", "enemy_shrubbeetle_cc");
            Console.WriteLine($"English name of enemy_shrubbeetle_cc: {creatureName ?? "none"}");
            Console.WriteLine($"World spawners: {WorldSpawners.Count}");
            foreach (var spawner in WorldSpawners)
            {
                Console.WriteLine($"World spawner {spawner.Id}: {spawner.PrefabName} in {string.Join(", ", spawner.Biomes)}");
            }
        }
    }
}
