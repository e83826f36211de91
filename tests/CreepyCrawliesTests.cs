/*
 * Runs the plug-in the way the example host does and checks what it registers, translates, writes
 * to its config file, logs and configures as world spawners. StartTests shares one start of the
 * plug-in through the StartedPlugin fixture. The Jotunn managers are static singletons, so their
 * state lasts for the whole process. EditedConfigTests therefore runs the built example in its own
 * process for each config file, so every run begins with empty managers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using CreepyCrawliesExample;
using Jotunn.Managers;
using UnityEngine;
using Xunit;

namespace CreepyCrawlies.Tests
{
    /// <summary>
    /// The plug-in started once in this process, as the example starts it, in a new folder.
    /// </summary>
    public class StartedPlugin
    {
        public StartedPlugin()
        {
            // The config path is relative, so the plug-in writes its config file into this new
            // folder rather than the test run's folder. Changing the current directory affects the
            // whole process.
            Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
            Output = CaptureConsole(() => Plugin = Program.Start());
        }

        public CreepyCrawliesBundle Plugin { get; private set; }

        public string Output { get; }

        public static string CaptureConsole(Action action)
        {
            var console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                action();
            }
            finally
            {
                // The console is restored even when the action throws. In that case the exception
                // propagates and the output is lost.
                Console.SetOut(console);
            }
            return output.ToString();
        }
    }

    public class StartTests : IClassFixture<StartedPlugin>
    {
        private readonly StartedPlugin started;

        public StartTests(StartedPlugin started)
        {
            this.started = started;
        }

        [Fact]
        public void AwakeRegistersEveryListedPrefabItemAndCreature()
        {
            var plugin = started.Plugin;
            // Names are sorted on both sides so that order doesn't matter. The manager is keyed by
            // prefab name, so a name listed twice collapses to one key and the comparison fails.
            Assert.Equal(plugin.prefabList.Concat(plugin.sfxList).OrderBy(name => name), PrefabManager.Instance.Prefabs.Keys.OrderBy(name => name));
            Assert.Equal(plugin.itemList.OrderBy(name => name), ItemManager.Instance.Items.Keys.OrderBy(name => name));
            // Items must equal itemList exactly (previous assertion), so every creature's trophy
            // has to be in that list.
            Assert.All(plugin.monsterList, name => Assert.Contains("Trophy_" + name, ItemManager.Instance.Items.Keys));
            Assert.Equal(plugin.monsterList.OrderBy(name => name), CreatureManager.Instance.Creatures.Keys.OrderBy(name => name));
        }

        [Fact]
        public void EnglishNamesAreAdded()
        {
            Assert.Equal("Shrub Beetle", LocalizationManager.Instance.GetLocalization().TryTranslate("English", "enemy_shrubbeetle_cc"));
        }

        [Fact]
        public void SoundPrefabsGetTheMixerGroupOfTheGamesArrowHit()
        {
            // Finds the game's arrow-hit source that Program.Start created, matching by name
            // through its GameObject.
            var mixerGroup = PrefabManager.Cache.GetPrefab<AudioSource>("sfx_arrow_hit").outputAudioMixerGroup;
            Assert.All(started.Plugin.sfxList, name =>
                Assert.Same(mixerGroup, PrefabManager.Instance.Prefabs[name].Prefab.GetComponentInChildren<AudioSource>().outputAudioMixerGroup));
        }

        [Fact]
        public void SettingsAreWrittenToThePluginsConfigFile()
        {
            string config = File.ReadAllText(Path.Combine("BepInEx", "config", "cynerel.CreepyCrawlies.cfg"));
            // The pattern accepts any text except "[" between the header and the Enable line, so
            // Enable must appear before the next section header. It also expects "true" in
            // lowercase, the form in which bool entries are saved.
            Assert.All(new[] { "0 Creepy Crawlies", "1 Spawning", "99 Logging" }, section =>
                Assert.Matches($@"\[{section}\][^\[]*\nEnable = true", config));
        }

        [Fact]
        public void ConfigSyncsAreLoggedAsFirstOrLater()
        {
            Assert.Contains("Initial Config sync event received for Creepy Crawlies", started.Output);
            string later = StartedPlugin.CaptureConsole(() => SynchronizationManager.ConfigurationSynchronized(false));
            // The "] " before "Config" makes sure the logged text itself starts with "Config", so
            // the initial-sync message can't satisfy this check.
            Assert.Contains("] Config sync event received for Creepy Crawlies", later);
        }

        [Fact]
        public void EachCreatureGetsAWorldSpawnerOfItsOwnInItsBiome()
        {
            var expected = new Dictionary<string, Heightmap.Biome>
            {
                {"Beetle_Shrub_CC", Heightmap.Biome.Meadows},
                {"Beetle_Gold_CC", Heightmap.Biome.BlackForest},
                {"Beetle_Stink_CC", Heightmap.Biome.Swamp},
                {"Beetle_Scarab_CC", Heightmap.Biome.Plains},
                {"Insect_Cave_CC", Heightmap.Biome.Mountain},
                {"Insect_Lava_CC", Heightmap.Biome.AshLands},
                {"Insect_Hoarfrost_CC", Heightmap.Biome.Mountain},
                {"Insect_Mist_CC", Heightmap.Biome.Mistlands},
                {"Spider_Forest_CC", Heightmap.Biome.BlackForest},
                {"Spider_Plains_CC", Heightmap.Biome.Plains},
                {"Spider_Swamp_CC", Heightmap.Biome.Swamp},
                {"Spider_Hoarfrost_CC", Heightmap.Biome.Mountain},
                {"Spider_Lava_CC", Heightmap.Biome.AshLands},
                {"Spider_Cave_CC", Heightmap.Biome.Mountain},
                {"SpiderCrab_Ocean_CC", Heightmap.Biome.Ocean},
                {"SpiderCrab_Forest_CC", Heightmap.Biome.BlackForest},
                {"SpiderCrab_Cave_CC", Heightmap.Biome.Mountain}
            };
            var spawners = Program.WorldSpawners;
            // ToDictionary throws if two spawners share a prefab name, and Single throws unless a
            // spawner has exactly one biome.
            Assert.Equal(expected.OrderBy(pair => pair.Key), spawners.ToDictionary(s => s.PrefabName, s => s.Biomes.Single()).OrderBy(pair => pair.Key));
            // The game's own spawners are numbered from 0 to a few hundred; ours replace none of them.
            Assert.Equal(spawners.Count, spawners.Select(s => s.Id).Distinct().Count());
            // Any id of 1000 or more passes, so FirstWorldSpawnerId can change as long as it stays
            // at or above that.
            Assert.All(spawners, s => Assert.True(s.Id >= 1000));
        }
    }

    /// <summary>
    /// Each test starts the built example in a new folder whose config file holds one setting.
    /// </summary>
    public class EditedConfigTests
    {
        private static string StartWithConfig(string config)
        {
            string folder = Directory.CreateTempSubdirectory().FullName;
            string configFolder = Directory.CreateDirectory(Path.Combine(folder, "BepInEx", "config")).FullName;
            File.WriteAllText(Path.Combine(configFolder, "cynerel.CreepyCrawlies.cfg"), config);
            // Example.dll has to sit in the test assembly's output folder. The working directory
            // makes the example read and write the config file created above.
            var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Example.dll"))
            {
                WorkingDirectory = folder,
                RedirectStandardOutput = true
            };
            using (var process = Process.Start(start))
            {
                // Standard output is read to the end before waiting for exit; waiting first could
                // stall once the output pipe fills.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
                return output;
            }
        }

        [Fact]
        public void ModDisabledLoadsNothing()
        {
            // Only one setting is given, so the other settings take their defaults.
            string output = StartWithConfig("[0 Creepy Crawlies]\nEnable = false\n");
            Assert.Contains("Prefabs: 0\nItems: 0\nCreatures: 0\n", output);
            Assert.Contains("World spawners: 0\n", output);
        }

        [Fact]
        public void SpawningDisabledAddsNoWorldSpawnersButStillTheCreatures()
        {
            // Seventeen is the number of creatures listed in the spawner test above.
            string output = StartWithConfig("[1 Spawning]\nEnable = false\n");
            Assert.Contains("Creatures: 17\n", output);
            Assert.Contains("World spawners: 0\n", output);
        }

        [Fact]
        public void LoggingDisabledDropsThePerEntryMessages()
        {
            string output = StartWithConfig("[99 Logging]\nEnable = false\n");
            Assert.Contains("Prefabs: 44\n", output);
            // With logging off, neither the world-spawn messages nor any other message containing
            // these words may appear, while the spawners themselves are still added.
            Assert.DoesNotContain("Added", output);
            Assert.DoesNotContain("Audio Mixer", output);
            Assert.Contains("World spawners: 17\n", output);
        }
    }
}
