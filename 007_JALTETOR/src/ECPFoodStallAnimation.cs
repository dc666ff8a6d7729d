/*
 * Component proxies that put entity components onto an entity while it is being built. Add
 * attaches a component value and AddType registers the component type with the EntityBuilder.
 * ECPGhost copies its serialized flag into an ECGhost value. ECPIgnoreTemperature adds an
 * ECIgnoreTemperature component with default values.
 */
using BELLENO.Core;
using BELLENO.Core.Entities;
using UnityEngine;

namespace JALTETOR
{
    public partial class ECPFoodStallAnimation : IComponentProxy
    {
        public void Add(EntityBuilder entityBuilder) { }
        [SerializeField] private float _rotationSpeed;

        public void AddType(EntityBuilder entityBuilder)
        {
        }
    }

    public class ECPGhost : IComponentProxy
    {
        /// <summary>
        /// Defaults to true, so a ghost counts toward room capacity unless this field is cleared in
        /// the Unity inspector.
        /// </summary>
        [SerializeField] private bool _countTowardsRoomCapacity = true;

        public void Add(EntityBuilder entityBuilder)
        {
            // The serialized flag is the only data copied into ECGhost.
            entityBuilder.AddComponentData(new ECGhost { CountTowardsRoomCapacity = _countTowardsRoomCapacity });
        }

        public void AddType(EntityBuilder entityBuilder)
        {
            entityBuilder.AddType<ECGhost>();
        }
    }

    public class ECPIgnoreTemperature : IComponentProxy
    {
        public void Add(EntityBuilder entityBuilder)
        {
            // Built with default values, so the entity just carries the component.
            entityBuilder.AddComponentData(new ECIgnoreTemperature());
        }

        public void AddType(EntityBuilder builder)
        {
            builder.AddType<ECIgnoreTemperature>();
        }
    }

    public partial class ECPIllnessLightHeaded : IComponentProxy
    {
        public void Add(EntityBuilder entityBuilder) { }
        public void AddType(EntityBuilder builder)
        {
        }
    }

    public partial class ECPItemMatchWallMaterial : IComponentProxy
    {
        public void Add(EntityBuilder entityBuilder) { }
        public void AddType(EntityBuilder entityBuilder)
        {
        }
    }
}
