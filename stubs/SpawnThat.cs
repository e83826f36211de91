// Stand-in for the Spawn That mod: a small working replacement of its world spawner
// configuration. Where a world starts, the host has it raise OnConfigure and gets back the
// world spawners that the subscribers configured.
using System;
using System.Collections.Generic;
using SpawnThat.Spawners.WorldSpawner;

namespace SpawnThat.Spawners
{
    public interface ISpawnerConfigurationCollection
    {
    }

    internal class SpawnerConfigurationCollection : ISpawnerConfigurationCollection
    {
        // One builder per id, in the order of the ids.
        public SortedDictionary<uint, WorldSpawnBuilder> WorldSpawners { get; } = new SortedDictionary<uint, WorldSpawnBuilder>();
    }

    public static class SpawnerConfigurationManager
    {
        public static event Action<ISpawnerConfigurationCollection> OnConfigure;

        // The host's part: a world starts, and Spawn That asks for its spawner configurations.
        public static IReadOnlyCollection<WorldSpawnBuilder> StartWorld()
        {
            var collection = new SpawnerConfigurationCollection();
            OnConfigure?.Invoke(collection);
            return collection.WorldSpawners.Values;
        }
    }

    public static class SpawnerConfigurationCollectionExtensions
    {
        /// <summary>
        /// The builder of the world spawner with that id, made when there is none yet. Where the
        /// id is one of the game's own spawners, the configured one takes its place.
        /// </summary>
        public static IWorldSpawnBuilder ConfigureWorldSpawner(this ISpawnerConfigurationCollection collection, uint id)
        {
            var worldSpawners = ((SpawnerConfigurationCollection)collection).WorldSpawners;
            if (!worldSpawners.TryGetValue(id, out var builder))
            {
                worldSpawners[id] = builder = new WorldSpawnBuilder(id);
            }
            return builder;
        }
    }
}

namespace SpawnThat.Spawners.WorldSpawner
{
    public interface IWorldSpawnBuilder
    {
        IWorldSpawnBuilder SetPrefabName(string prefabName);

        IWorldSpawnBuilder SetConditionBiomes(params Heightmap.Biome[] biomes);
    }

    public class WorldSpawnBuilder : IWorldSpawnBuilder
    {
        internal WorldSpawnBuilder(uint id)
        {
            Id = id;
        }

        public uint Id { get; }

        public string PrefabName { get; private set; }

        public Heightmap.Biome[] Biomes { get; private set; }

        public IWorldSpawnBuilder SetPrefabName(string prefabName)
        {
            PrefabName = prefabName;
            return this;
        }

        public IWorldSpawnBuilder SetConditionBiomes(params Heightmap.Biome[] biomes)
        {
            Biomes = biomes;
            return this;
        }
    }
}
