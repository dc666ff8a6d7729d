using System.Collections.Generic;
using Unity.Entities;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The entity a floor area is stored as, with the components on its game object and the colliders it ignores.
    /// </summary>
    public class FloorAreaEntity
    {
        private readonly FloorAreaInstance _floorArea;

        public FloorAreaEntity(FloorAreaInstance floorArea)
        {
            _floorArea = floorArea;
        }

        public Entity Entity => _floorArea != null ? _floorArea.Entity : Entity.Null;

        public bool IsNull => Entity == Entity.Null;

        /// <summary>
        /// The unique IDs of the colliders the area no longer collides with.
        /// </summary>
        public HashSet<long> IgnoreCollider { get; } = new HashSet<long>();

        public T GetComponent<T>() where T : class
        {
            GameObject gameObject = _floorArea != null ? _floorArea.GameObject : null;
            return gameObject != null ? gameObject.GetComponent<T>() : null;
        }

        public static implicit operator Entity(FloorAreaEntity floorAreaEntity) => floorAreaEntity != null ? floorAreaEntity.Entity : Entity.Null;
    }
}
