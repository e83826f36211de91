/*
 * Registers a mod plugin that adds spider, beetle, insect and crab content from an asset bundle
 * embedded in this assembly. Awake binds the config entries first, because the master enable
 * switch gates everything else. When enabled, it adds English strings, loads the bundle into
 * creepyAssets, then registers plain prefabs, sound prefabs, items and creatures from the four
 * name arrays, in that order. Sound mixer routing waits for the vanilla-prefabs event, and world
 * spawner setup is hooked only when default spawning is enabled.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Security.Permissions;
using BepInEx;
using BepInEx.Logging;
using Jotunn.Configs;
using Jotunn.Entities;
using Jotunn.Managers;
using Jotunn.Utils;
using UnityEngine;
using System.Linq;
using Jotunn;
using SpawnThat;
using SpawnThat.Spawners;
using BepInEx.Configuration;

namespace CreepyCrawlies
{
    [BepInDependency(Jotunn.Main.ModGuid)]
    [BepInDependency("Azumatt.AzuDevMod", BepInDependency.DependencyFlags.SoftDependency)]
    [BepInPlugin(PluginGUID, PluginName, PluginVersion)]
    [BepInIncompatibility("Azumatt.AzuDevMod")]
    [NetworkCompatibility(CompatibilityLevel.EveryoneMustHaveMod, VersionStrictness.Minor)]
    public partial class CreepyCrawliesBundle : BaseUnityPlugin
    {
        public const string PluginGUID = "cynerel.CreepyCrawlies";
        public const string PluginName = "Creepy Crawlies";
        /// <summary>
        /// PluginVersion feeds the BepInPlugin attribute, and the NetworkCompatibility attribute
        /// requires every player to run the mod with Minor strictness, so a change to the major or
        /// minor part stops clients with other versions from matching.
        /// </summary>
        public const string PluginVersion = "1.1.0";
        /// <summary>
        /// Set by LoadBundle and read by all four Add methods. If loading fails it stays null, each
        /// LoadAsset call then throws, and that method's catch logs a warning with nothing from its
        /// list registered.
        /// </summary>
        public AssetBundle creepyAssets;
        public static bool isModded = true;
        public CustomLocalization LocalCreepy;
        /// <summary>
        /// Awake reads ModEnable and SpawnsEnable once at startup, so a later change to either does
        /// not undo the registrations or event subscriptions made then.
        /// </summary>
        public ConfigEntry<bool> ModEnable;
        public ConfigEntry<bool> LoggingEnable;
        public ConfigEntry<bool> SpawnsEnable;
        /// <summary>
        /// Static copy of the plugin logger so static code can log. It is assigned in Awake only
        /// after CreateConfigurationValues returns, so it is still null while that method runs.
        /// </summary>
        internal static ManualLogSource Log;

        /// <summary>
        /// Must run before anything reads the three ConfigEntry fields. If Bind throws, the catch
        /// leaves those fields null, and Awake's read of ModEnable.Value that follows would then
        /// fail.
        /// </summary>
        public void CreateConfigurationValues()
        {
            // With SaveOnConfigSet on, every value assignment, including one that arrives through
            // server sync, is written straight back to the config file.
            try
            {
                // Save on config set
                Config.SaveOnConfigSet = true;
                // General
                ModEnable = Config.Bind("0 Creepy Crawlies", "Enable", true,
                    new ConfigDescription("Admin only, Enables this mod",
                        null,
                        new ConfigurationManagerAttributes { IsAdminOnly = true }));
                // The numeric prefixes on the section names give them the sorted order 0, 1, 99.
                // IsAdminOnly lets Jotunn sync the value from the server and lets only admins
                // change it.
                SpawnsEnable = Config.Bind("1 Spawning", "Enable", true,
                    new ConfigDescription("Enables default spawning of Spiders and Crabs. Set to false if you want to setup your own spawns via a 3rd party mod.",
                        null,
                        new ConfigurationManagerAttributes { IsAdminOnly = true }));
                LoggingEnable = Config.Bind("99 Logging", "Enable", true,
                    new ConfigDescription("Admin only, Enables logging",
                        null,
                        new ConfigurationManagerAttributes { IsAdminOnly = true }));
                // The handler only logs. InitialSynchronization separates the first sync received
                // after connecting from later pushes of changed values.
                SynchronizationManager.OnConfigurationSynchronized += (obj, attr) =>
                {
                    if (attr.InitialSynchronization)
                    {
                        Jotunn.Logger.LogMessage("Initial Config sync event received for Creepy Crawlies");
                    }
                    else
                    {
                        Jotunn.Logger.LogMessage("Config sync event received for Creepy Crawlies");
                    }
                };
            }
            catch (Exception e)
            {
                Logger.LogWarning($"Exception caught while adding configuration values: {e}");
            }
        }

        /// <summary>
        /// The order matters here: config before any .Value read, LoadBundle before the four Add
        /// methods that read creepyAssets, and prefabs before items and creatures. When ModEnable
        /// is false, nothing is registered and neither event is subscribed.
        /// </summary>
        private void Awake()
        {
            // Configs
            CreateConfigurationValues();
            Log = Logger;
            if (ModEnable.Value)
            {
                if (LoggingEnable.Value)
                {
                    Logger.LogWarning("Logging is enabled in the config.");
                }
                // Do all the things
                AddLocalization();
                LoadBundle();
                AddPrefabs();
                AddSFX();
                AddItems();
                AddMonsters();
                // FixSFX needs the vanilla sfx_arrow_hit prefab, which is not in Jotunn's prefab
                // cache during Awake, so the fix waits for this event.
                PrefabManager.OnVanillaPrefabsAvailable += FixSFX;
                if (SpawnsEnable.Value)
                {
                    // With SpawnsEnable false the creatures are still registered but get no
                    // default world spawners, leaving their spawning to other Spawn That
                    // configuration.
                    SpawnerConfigurationManager.OnConfigure += ConfigureWorldSpawners;
                }
            }
        }

        public void LoadBundle()
        {
            try
            {
                // Loads the embedded resource named "creepy" from this assembly. On an exception
                // creepyAssets keeps its previous value, which is null at startup.
                creepyAssets = AssetUtils.LoadAssetBundleFromResources("creepy", Assembly.GetExecutingAssembly());
            }
            catch (Exception e)
            {
                Logger.LogWarning($"Exception caught while loading bundles: {e}");
            }
        }
        public void AddLocalization()
        {
            try
            {
                // Takes Jotunn's localization container for this mod. The keys added below are
                // stored as given, without a leading "$".
                LocalCreepy = LocalizationManager.Instance.GetLocalization();
                LocalCreepy.AddTranslation("English", new Dictionary<string, string>
            {
                {"item_shrubwings_cc", "Shrub Beetle Wings"},
                {"item_shrubwings_desc_cc", "Wings from a beetle"},
                {"item_goldbugwings_cc", "Goldbug Wings"},
                {"item_goldbugwings_desc_cc", "Wings from a beetle"},
                {"item_scarabwings_cc", "Scarab Wings"},
                {"item_scarabwings_desc_cc", "Wings from a beetle"},
                {"item_stinkwings_cc", "Stink Beetle Wings"},
                {"item_stinkwings_desc_cc", "Wings from a beetle"},
                // Crab Items
                {"item_crabmeat_cc", "Crab Meat"},
                {"item_crabmeat_desc_cc", "A white meat"},
                // Overtuned Spiders Items
                {"item_firegland_cc", "Fire Gland"},
                {"item_firegland_desc_cc", "A gland full of liquid fire"},
                {"item_frostgland_cc", "Frost Gland"},
                {"item_frostgland_desc_cc", "A gland full of liquid frost"},
                {"item_poisongland_cc", "Poison Gland"},
                {"item_poisongland_desc_cc", "A gland full of liquid posion"},
                // Trophies
                {"trophy_shrubbeetle_cc", "Shrub Beetle"},
                {"trophy_shrubbeetle_desc_cc", "A trophy from a Shrub Beetle"},
                {"trophy_goldbeetle_cc", "Goldbug"},
                {"trophy_goldbeetle_desc_cc", "A trophy from a Goldbug"},
                {"trophy_stinkbeetle_cc", "Stink Beetle"},
                {"trophy_stinkbeetle_desc_cc", "A trophy from a Stink Beetle"},
                {"trophy_scarabbeetle_cc", "Scarab"},
                {"trophy_scarabbeetle_desc_cc", "A trophy from a Scarab"},
                {"trophy_caveinsect_cc", "Cave Crawler"},
                {"trophy_caveinsect_desc_cc", "A trophy from a Cave Crawler"},
                {"trophy_lavainsect_cc", "Lava Crawler"},
                {"trophy_lavainsect_desc_cc", "A trophy from a Lava Crawler"},
                {"trophy_mistinsect_cc", "Mist Crawler"},
                {"trophy_mistinsect_desc_cc", "A trophy from a Mist Crawler"},
                {"trophy_frostinsect_cc", "Snow Crawler"},
                {"trophy_frostinsect_desc_cc", "A trophy from a Snow Crawler"},
                {"trophy_forestspider_cc", "Blue Tarantula"},
                {"trophy_forestspider_desc_cc", "A trophy from a Blue Tarantula"},
                {"trophy_plainsspider_cc", "Camel Spider"},
                {"trophy_plainsspider_desc_cc", "A trophy from a Camel Spider"},
                {"trophy_swampspider_cc", "Marsh Spider"},
                {"trophy_swampspider_desc_cc", "A trophy from a Marsh Spider"},
                {"trophy_frostspider_cc", "Hoarfrost Spider"},
                {"trophy_frostspider_desc_cc", "A trophy from a Hoarfrost Spider"},
                {"trophy_lavaspider_cc", "Lava Tarantula"},
                {"trophy_lavaspider_desc_cc", "A trophy from a Lava Tarantula"},
                {"trophy_cavespider_cc", "Cave Tarantula"},
                {"trophy_cavespider_desc_cc", "A trophy from a Cave Tarantula"},
                {"trophy_cavecrab_cc", "Cave Crab"},
                {"trophy_cavecrab_desc_cc", "A trophy from a Cave Crab"},
                {"trophy_forestcrab_cc", "Forest Crab"},
                {"trophy_forestcrab_desc_cc", "A trophy from a Forest Crab"},
                {"trophy_oceancrab_cc", "Ocean Crab"},
                {"trophy_oceancrab_desc_cc", "A trophy from a Ocean Crab"},
                // Enemies
                {"enemy_shrubbeetle_cc", "Shrub Beetle"},
                {"enemy_goldbeetle_cc", "Goldbug"},
                {"enemy_stinkbeetle_cc", "Stink Beetle"},
                {"enemy_scarabbeetle_cc", "Scarab"},
                {"enemy_caveinsect_cc", "Cave Crawler"},
                {"enemy_lavasinsect_cc", "Lava Crawler"},
                {"enemy_mistinsect_cc", "Mist Crawler"},
                {"enemy_frostinsect_cc", "Snow Crawler"},
                {"enemy_forestspider_cc", "Blue Tarantula"},
                {"enemy_camelspider_cc", "Camel Spider"},
                {"enemy_swampspider_cc", "Marsh Spider"},
                {"enemy_frostspider_cc", "Hoarfrost Spider"},
                {"enemy_lavaspider_cc", "Lava Tarantula"},
                {"enemy_cavespider_cc", "Cave Tarantula"},
                {"enemy_crabforest_cc", "Forest Crab"},
                {"enemy_crabocean_cc", "Ocean Crab"},
                {"enemy_crabcave_cc", "Cave Crab"}
            });
                // Only the success message depends on LoggingEnable. Any exception is always
                // logged as a warning in the catch.
                if (LoggingEnable.Value)
                {
                    Logger.LogMessage("English localization added.");
                }
            }
            catch (Exception e)
            {
                Logger.LogWarning($"Exception caught while adding Localication: {e}");
            }
        }

        /// <summary>
        /// Registers each name in prefabList as a plain networked prefab. Passing true as the
        /// second CustomPrefab argument asks Jotunn to replace mock references in the prefab with
        /// the matching vanilla objects.
        /// </summary>
        private void AddPrefabs()
        {
            try
            {
                foreach (var prefabName in prefabList)
                {
                    GameObject obj = creepyAssets.LoadAsset<GameObject>(prefabName);
                    if (obj != null)
                    {
                        CustomPrefab customPrefab = new CustomPrefab(obj, true);
                        PrefabManager.Instance.AddPrefab(customPrefab);
                        if (LoggingEnable.Value)
                        {
                            Logger.LogMessage($"Added: {prefabName} to the Object database");
                        }
                    }
                    else
                    {
                        // A name missing from the bundle is logged whatever LoggingEnable says and
                        // then skipped, so the remaining names still load.
                        Logger.LogMessage($"Failed to add: {prefabName} to the object database");
                    }
                }
            }
            catch (Exception e)
            {
                // An exception, unlike a missing asset, ends the loop, so every name after the
                // failing one stays unregistered.
                Logger.LogWarning($"Exception caught while adding prefabs: {e}");
            }
        }
        /// <summary>
        /// Uses the same load-and-register pattern as AddPrefabs, but passes false, so Jotunn does
        /// no reference fixing on these sound prefabs. Their mixer group is set later by FixSFX.
        /// </summary>
        private void AddSFX()
        {
            try
            {
                foreach (var prefabName in sfxList)
                {
                    GameObject obj = creepyAssets.LoadAsset<GameObject>(prefabName);
                    if (obj != null)
                    {
                        CustomPrefab customPrefab = new CustomPrefab(obj, false);
                        PrefabManager.Instance.AddPrefab(customPrefab);
                        if (LoggingEnable.Value)
                        {
                            Logger.LogMessage($"Added: {prefabName} to the Object database");
                        }
                    }
                    else
                    {
                        Logger.LogMessage($"Failed to add: {prefabName} to the object database");
                    }
                }
            }
            catch (Exception e)
            {
                Logger.LogWarning($"Exception caught while adding sfx prefabs: {e}");
            }
        }

        /// <summary>
        /// Every name in itemList goes through ItemManager, the attack prefabs as well as the
        /// trophies and materials. Passing true has Jotunn fix mock references on each item.
        /// </summary>
        private void AddItems()
        {
            try
            {
                foreach (var prefabName in itemList)
                {
                    GameObject obj = creepyAssets.LoadAsset<GameObject>(prefabName);
                    if (obj != null)
                    {
                        CustomItem customItem = new CustomItem(obj, true);
                        ItemManager.Instance.AddItem(customItem);
                        if (LoggingEnable.Value)
                        {
                            Logger.LogMessage($"Added: {prefabName} to the item database");
                        }
                    }
                    else
                    {
                        Logger.LogMessage($"Failed to add: {prefabName} to the item database");
                    }
                }
            }
            catch (Exception e)
            {
                // As in the other Add methods, one exception skips every item after it in the
                // array.
                Logger.LogWarning($"Exception caught while adding item prefabs: {e}");
            }
        }

        /// <summary>
        /// Registers each creature through CreatureManager with reference fixing on. This runs
        /// after AddItems, so the items are already queued when the creatures are added.
        /// </summary>
        private void AddMonsters()
        {
            try
            {
                foreach (var prefabName in monsterList)
                {
                    GameObject obj = creepyAssets.LoadAsset<GameObject>(prefabName);
                    if (obj != null)
                    {
                        CustomCreature customCreature = new CustomCreature(obj, true);
                        CreatureManager.Instance.AddCreature(customCreature);
                        if (LoggingEnable.Value)
                        {
                            Logger.LogMessage($"Added monster: {prefabName}");
                        }
                    }
                    else
                    {
                        // The message says object database, but the failed asset here would have
                        // been a creature. Only the log text differs from the success branch.
                        Logger.LogMessage($"Failed to add: {prefabName} to the object database");
                    }
                }
            }
            catch (Exception e)
            {
                Logger.LogWarning($"Exception caught while adding monsters: {e}");
            }
            

        }
        /// <summary>
        /// Copies the output mixer group of the vanilla arrow-hit AudioSource onto the first
        /// AudioSource found in each sfx prefab's hierarchy. The bare catch means the first problem
        /// ends the loop: a missing prefab, a prefab without an AudioSource, or a missing vanilla
        /// source. Only the generic message is logged, and every entry after it keeps its original
        /// routing.
        /// </summary>
        private void FixSFX()
        {
            // Sets the same audio mixer group as the vanilla sound on each sfx prefab.
            try
            {
                // If the cache has no AudioSource prefab under this name the variable is null, and
                // the first mixer-group read in the loop throws into the catch below.
                var vanillaArrowHit = PrefabManager.Cache.GetPrefab<AudioSource>("sfx_arrow_hit");
                foreach (var prefabName in sfxList)
                {
                    // These lookups find the sfx prefabs that AddSFX registered earlier, so an
                    // entry that failed to load there also throws here.
                    GameObject prefab = PrefabManager.Cache.GetPrefab<GameObject>(prefabName);
                    // GetComponentInChildren returns the first AudioSource in the hierarchy, so a
                    // prefab with several sources gets only that one rerouted.
                    prefab.GetComponentInChildren<AudioSource>().outputAudioMixerGroup = vanillaArrowHit.outputAudioMixerGroup;
                    if (LoggingEnable.Value)
                    {
                        Logger.LogMessage($"Audio Mixer: SFX, set on: {prefabName}");
                    }
                }
            }
            catch
            {
                Logger.LogWarning("SFX Fix Failed");
            }
        }
        /// <summary>
        /// Shared by AddSFX and FixSFX, so a name added here is both registered and rerouted. Each
        /// entry must exactly match an asset name in the bundle, or it is logged as failed and
        /// skipped.
        /// </summary>
        public string[] sfxList =
        {
            // Bug SFX
            "SFX_Death_Bug_CC", "SFX_FlyingLoop_Bug_CC", "SFX_FlyingLand_Bug_CC", "SFX_Attack_Horn_Bug_CC", "SFX_Idle_Bug_CC",
            "SFX_GotHit_Bug_CC", "SFX_Attack_Jump_Bug_CC", "SFX_Attack_Pincer_Bug_CC", "SFX_LightningProjectile_Hit_CC", "SFX_PoisonProjectile_Hit_CC",
            "SFX_FireProjectile_Hit_CC", "SFX_IceProjectile_Hit_CC",
            // Spiders
            "SFX_Attack_Spider_CC", "SFX_Death_Spider_CC", "SFX_GotHit_Spider_CC",
        };
        /// <summary>
        /// Entries must match bundle asset names exactly. The order only matters on an exception,
        /// since every name after the throwing one goes unregistered.
        /// </summary>
        public string[] itemList =
        {
            // Trophy
            "Trophy_Beetle_Gold_CC", "Trophy_Beetle_Scarab_CC", "Trophy_Beetle_Shrub_CC", "Trophy_Beetle_Stink_CC",
            "Trophy_Insect_Cave_CC", "Trophy_Insect_Lava_CC", "Trophy_Insect_Hoarfrost_CC", "Trophy_Insect_Mist_CC", 
            "Trophy_Spider_Forest_CC", "Trophy_Spider_Plains_CC", "Trophy_Spider_Swamp_CC", "Trophy_Spider_Hoarfrost_CC", "Trophy_Spider_Lava_CC", "Trophy_Spider_Cave_CC",
            "Trophy_SpiderCrab_Cave_CC", "Trophy_SpiderCrab_Ocean_CC", "Trophy_SpiderCrab_Forest_CC",
            "Item_GoldWings_CC", "Item_ScarabWings_CC", "Item_ShrubWings_CC", "Item_StinkWings_CC", "Item_CrabMeat_CC",
            "Item_FireGland_CC", "Item_IceGland_CC", "Item_PoisonGland_CC",
            // Attacks
            "Attack_BeetleGold_Fly_CC", "Attack_BeetleGold_Ground_CC",
            "Attack_BeetleScarab_Fly_CC", "Attack_BeetleScarab_Ground_CC",
            "Attack_BeetleShrub_Fly_CC", "Attack_BeetleShrub_Ground_CC",
            "Attack_BeetleStink_Fly_CC", "Attack_BeetleStink_Ground_CC",
            "Attack_InsectMist_Cast_CC", "Attack_InsectMist_Jump_CC", "Attack_InsectMist_Left_CC", "Attack_InsectMist_Double_CC",
            "Attack_InsectHoarfrost_Cast_CC", "Attack_InsectHoarfrost_Jump_CC", "Attack_InsectHoarfrost_Left_CC", "Attack_InsectHoarfrost_Double_CC",
            "Attack_InsectLava_Cast_CC",  "Attack_InsectLava_Jump_CC", "Attack_InsectLava_Left_CC", "Attack_InsectLava_Double_CC",
            "Attack_InsectCave_Cast_CC", "Attack_InsectCave_Jump_CC", "Attack_InsectCave_Left_CC", "Attack_InsectCave_Double_CC",
            "Attack_SpiderForest_Close_CC", "Attack_SpiderForest_Cast_CC", "Attack_SpiderForest_Jump_CC", "Attack_SpiderForest_Pounce_CC",
            "Attack_SpiderCamel_Close_CC", "Attack_SpiderCamel_Cast_CC", "Attack_SpiderCamel_Jump_CC", "Attack_SpiderCamel_Pounce_CC",
            "Attack_SpiderSwamp_Close_CC", "Attack_SpiderSwamp_Cast_CC", "Attack_SpiderSwamp_Jump_CC", "Attack_SpiderSwamp_Pounce_CC",
            "Attack_SpiderHoarfrost_Close_CC", "Attack_SpiderHoarfrost_Cast_CC", "Attack_SpiderHoarfrost_Jump_CC", "Attack_SpiderHoarfrost_Pounce_CC",
            "Attack_SpiderLava_Close_CC", "Attack_SpiderLava_Cast_CC", "Attack_SpiderLava_Jump_CC", "Attack_SpiderLava_Pounce_CC",
            "Attack_SpiderCave_Close_CC", "Attack_SpiderCave_Cast_CC", "Attack_SpiderCave_Jump_CC", "Attack_SpiderCave_Pounce_CC",
            "Attack_CrabOcean_Jump_CC", "Attack_CrabOcean_Double_CC", "Attack_CrabOcean_Left_CC", "Attack_CrabOcean_Right_CC",
            "Attack_CrabForest_Jump_CC", "Attack_CrabForest_Double_CC", "Attack_CrabForest_Left_CC", "Attack_CrabForest_Right_CC",
            "Attack_CrabCave_Jump_CC", "Attack_CrabCave_Double_CC", "Attack_CrabCave_Left_CC", "Attack_CrabCave_Right_CC"
        };
        /// <summary>
        /// Registered as creatures in this order. Each entry has a matching name with "_RD_CC" in
        /// prefabList, which goes through PrefabManager as a plain prefab, not as a creature.
        /// </summary>
        public string[] monsterList =
        {
            "Beetle_Gold_CC", "Beetle_Scarab_CC", "Beetle_Shrub_CC", "Beetle_Stink_CC",
            "Insect_Cave_CC", "Insect_Lava_CC", "Insect_Hoarfrost_CC", "Insect_Mist_CC",
            "Spider_Forest_CC", "Spider_Plains_CC", "Spider_Swamp_CC", "Spider_Hoarfrost_CC", "Spider_Lava_CC", "Spider_Cave_CC",
            "SpiderCrab_Ocean_CC", "SpiderCrab_Forest_CC", "SpiderCrab_Cave_CC"
        };
        /// <summary>
        /// Registered first among the four lists, before the items and creatures are added. It
        /// holds the projectile hit and trigger effects, the projectiles and the "_RD_CC" prefabs.
        /// </summary>
        public string[] prefabList =
        {
            // Spider Projectile VFX
            "VFX_ForestSpider_ProjectileHit_CC", "VFX_ForestSpider_ProjectileTrigger_CC",
            "VFX_CaveSpider_ProjectileHit_CC", "VFX_CaveSpider_ProjectileTrigger_CC",
            "VFX_LavaSpider_ProjectileHit_CC", "VFX_LavaSpider_ProjectileTrigger_CC",
            "VFX_SwampSpider_ProjectileHit_CC", "VFX_SwampSpider_ProjectileTrigger_CC",

            // Spider Projectiles
            "Projectile_ForestSpider_CC",
            "Projectile_CaveSpider_CC",
            "Projectile_LavaSpider_CC",
            "Projectile_SwampSpider_CC",

            // Beetles
            "Beetle_Gold_RD_CC", "Beetle_Scarab_RD_CC", "Beetle_Shrub_RD_CC", "Beetle_Stink_RD_CC",
            // Insects
            "Insect_Cave_RD_CC", "Insect_Lava_RD_CC", "Insect_Hoarfrost_RD_CC", "Insect_Mist_RD_CC",
            // Spiders
            "Spider_Forest_RD_CC", "Spider_Plains_RD_CC", "Spider_Swamp_RD_CC",
            "Spider_Hoarfrost_RD_CC", "Spider_Lava_RD_CC", "Spider_Cave_RD_CC",
            // Crabs
            "SpiderCrab_Ocean_RD_CC", "SpiderCrab_Forest_RD_CC", "SpiderCrab_Cave_RD_CC"

        };

        }

    }
