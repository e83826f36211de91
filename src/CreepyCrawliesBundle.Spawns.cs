using System;
using System.Collections.Generic;
using SpawnThat.Spawners;

namespace CreepyCrawlies
{
    public partial class CreepyCrawliesBundle
    {
        /// <summary>
        /// Spawn That puts a configured spawner in the place of the game's own where their ids are
        /// the same; the game's run from 0 to a few hundred, so these start well above them.
        /// </summary>
        private const uint FirstWorldSpawnerId = 25000;

        /// <summary>
        /// The biome of each creature, by the word of its name after the first "_".
        /// </summary>
        private static readonly Dictionary<string, Heightmap.Biome> spawnBiomes = new Dictionary<string, Heightmap.Biome>
        {
            {"Shrub", Heightmap.Biome.Meadows},
            {"Gold", Heightmap.Biome.BlackForest},
            {"Stink", Heightmap.Biome.Swamp},
            {"Scarab", Heightmap.Biome.Plains},
            {"Forest", Heightmap.Biome.BlackForest},
            {"Plains", Heightmap.Biome.Plains},
            {"Swamp", Heightmap.Biome.Swamp},
            {"Hoarfrost", Heightmap.Biome.Mountain},
            {"Cave", Heightmap.Biome.Mountain},
            {"Lava", Heightmap.Biome.AshLands},
            {"Mist", Heightmap.Biome.Mistlands},
            {"Ocean", Heightmap.Biome.Ocean}
        };

        private void ConfigureWorldSpawners(ISpawnerConfigurationCollection spawnerConfigs)
        {
            try
            {
                // One world spawner for each creature, with an id of its own; Spawn That's defaults
                // stand for everything but the prefab and the biome.
                for (int i = 0; i < monsterList.Length; i++)
                {
                    string prefabName = monsterList[i];
                    Heightmap.Biome biome = spawnBiomes[prefabName.Split('_')[1]];
                    spawnerConfigs.ConfigureWorldSpawner(FirstWorldSpawnerId + (uint)i)
                        .SetPrefabName(prefabName)
                        .SetConditionBiomes(biome);
                    if (LoggingEnable.Value)
                    {
                        Logger.LogMessage($"Added world spawn: {prefabName} in {biome}");
                    }
                }
            }
            catch (Exception e)
            {
                Logger.LogWarning($"Exception caught while configuring world spawners: {e}");
            }
        }
    }
}
