using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// The level editor's blueprint: the entities edited in it, its root entities and its level.
    /// </summary>
    public class Blueprint
    {
        private readonly List<GameItemInstance> _editedEntities = new List<GameItemInstance>();
        private readonly List<GameItemInstance> _rootEntities = new List<GameItemInstance>();
        private readonly List<object> _instances = new List<object>();
        private readonly Level _level = new Level();

        /// <summary>
        /// One mask per Plot.Layer value. The array is sized from the enum, so a new layer adds a
        /// slot.
        /// </summary>
        public int[] PlotLayerMasks = new int[System.Enum.GetValues(typeof(Plot.Layer)).Length];

        public bool PlacingEntity;

        public List<GameItemInstance> GetEditedEntities() => _editedEntities;

        public List<GameItemInstance> GetRootEntities() => _rootEntities;

        public GameItemInstance CreateEntity(GameItemDefinition definition)
        {
            // The entity is tracked only among the instances, not as edited or root. Callers add
            // it to those lists themselves.
            var entity = new GameItemInstance(definition, null, UnityEngine.Vector3.zero, 0f, true, null, true);
            _instances.Add(entity);
            return entity;
        }

        /// <summary>
        /// The lists accept duplicates.
        /// </summary>
        public void AddEditedEntity(GameItemInstance entity) => _editedEntities.Add(entity);

        public void AddRootEntity(GameItemInstance entity) => _rootEntities.Add(entity);

        public void AddInstance(object instance) => _instances.Add(instance);

        /// <summary>
        /// Matches every instance assignable to T, in the order the instances were added.
        /// </summary>
        public List<T> GetAllInstancesOfRoomType<T>()
        {
            var result = new List<T>();
            foreach (var instance in _instances)
            {
                if (instance is T typed)
                    result.Add(typed);
            }
            return result;
        }

        public List<object> GetAllInstancesOfDefinition(string definitionId, bool includeChildren = false)
        {
            var result = new List<object>();
            foreach (var instance in _instances)
            {
                // Items match by DefinitionId and rooms by their definition's name. A room without
                // a definition never matches.
                if ((instance is GameItemInstance item && item.DefinitionId == definitionId)
                    || (instance is RoomInstance room && room.Definition != null && room.Definition.name == definitionId))
                    result.Add(instance);
            }
            return result;
        }

        public bool IsPlacingEntity() => PlacingEntity;

        public Level GetLevel() => _level;
    }
}
