using System;
using Unity.Entities;
using UnityEngine;
using System.Linq;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Compact, copyable form of a float variable for use in the simulation, holding either a fixed
    /// value or the position of a named value in the per-entity EDBFloat buffer.
    /// </summary>
    [Serializable()]
    public struct FloatBlittable : IVarBlittable<float>
    {
        /// <summary>
        /// False means no variable was linked; the other fields then hold defaults and should not
        /// be read as a real value.
        /// </summary>
        [SerializeField] private bool _isNotNull;
        [SerializeField] private bool _isDynamic;
        /// <summary>
        /// Filled from the linked variable's name hash by DynamicFloat.CreateBlittable, or -1 when
        /// nothing is linked.
        /// </summary>
        [SerializeField] private int  _indexInBuffer;
        [SerializeField] private float _staticValue;

        public bool IsNotNull   { get => _isNotNull; set => _isNotNull = value; }
        public bool IsDynamic   { get => _isDynamic; set => _isDynamic = value; }
        public int IndexInBuffer { get => _indexInBuffer; set => _indexInBuffer = value; }
        public float StaticValue   { get => _staticValue; set => _staticValue = value; }

        /// <summary>
        /// A fixed number, not a reference; IsDynamic is its opposite.
        /// </summary>
        public bool IsNumber => !_isDynamic;

        /// <summary>
        /// A reference to the given slot of the graph entity's float buffer.
        /// </summary>
        public FloatBlittable(int ref4Step)
        {
            this = default;
            _isNotNull = true;
            _isDynamic = true;
            _indexInBuffer = ref4Step;
        }

        /// <summary>
        /// The graph variable the value is read from (null for a fixed value), and its index.
        /// </summary>
        public GraphVariableReference FloatVar;
        public int FloatVarIdx;

        /// <summary>
        /// The blittable form of a float variable of the graph whose blackboard is given; linked
        /// variables carry their own reference, so the blackboard adds nothing to it.
        /// </summary>
        public FloatBlittable(IFloat source, GraphVariableTree blackboard = null)
        {
            this = source != null ? source.GetBlittable() : default;
        }

        /// <summary>
        /// A fixed 0.
        /// </summary>
        public static readonly FloatBlittable Zero = new FloatBlittable { IsNotNull = true };

        
        // This gets the value from the blittable representation
        public float GetIn(Entity graphEntity) => this.GetIn<EDBFloat, FloatBlittable, float>(graphEntity);


        // This sets the blittable representation's value to the provided, non-blittable one.
        public void SetIn(Entity graphEntity, float value) => this.SetIn <EDBFloat, FloatBlittable, float>(graphEntity, value);

        /// <summary>
        /// Takes an already fetched buffer so callers reading many variables avoid one lookup per
        /// call.
        /// </summary>
        public float GetIn(in DynamicBuffer<EDBFloat> buffer) => this.GetIn<EDBFloat, FloatBlittable, float>(in buffer);
        public void SetIn (ref DynamicBuffer<EDBFloat> buffer, float value) => this.SetIn<EDBFloat, FloatBlittable, float>(ref buffer, value);

        /// <summary>
        /// Gives the name hash recorded in the graph entity's buffer for this variable.
        /// </summary>
        public int GetNameHashIn(Unity.Entities.Entity graphEntity) => this.GetNameHashIn<EDBFloat, FloatBlittable, float>(graphEntity);

        /// <summary>
        /// Reads the value through the given entity manager; false when nothing is linked or a
        /// linked value's graph holds no float variables (value is then the fixed one).
        /// </summary>
        public bool TryGetValue(Entity graphEntity, EntityManager entityManager, out float value)
        {
            value = StaticValue;
            if (!IsDynamic)
                return IsNotNull;
            if (!entityManager.HasBuffer<EDBFloat>(graphEntity))
                return false;
            DynamicBuffer<EDBFloat> buffer = entityManager.GetBuffer<EDBFloat>(graphEntity);
            value = GetIn(in buffer);
            return true;
        }
    }


    /// <summary>
    /// One slot of the per-entity bool buffer; the name hash lets a slot be matched to a named
    /// variable.
    /// </summary>
    [Serializable()]
    public struct EDBBool : IGraphVarBufferElementData<bool>
    {
        public bool _value;
        public int _indexInBuffer;
        public int _nameHash;

        public bool Value         { get => _value;          set => _value = value; }
        public int IndexInBuffer { get => _indexInBuffer;  set => _indexInBuffer = value; }
        public int NameHash      { get => _nameHash;       set => _nameHash = value; }

    }


    /// <summary>
    /// Bool counterpart of FloatBlittable; an unlinked variable gets index 0, not -1, from
    /// DynamicBool.CreateBlittable.
    /// </summary>
    [Serializable()]
    public struct BoolBlittable : IVarBlittable<bool>
    {
        [SerializeField] private bool _isNotNull;
        [SerializeField] private bool _isDynamic;
        [SerializeField] private int _indexInBuffer;
        [SerializeField] private bool _staticValue;

        public bool IsNotNull     { get => _isNotNull; set => _isNotNull = value; }
        public bool IsDynamic    { get => _isDynamic; set => _isDynamic = value; }
        public int IndexInBuffer { get => _indexInBuffer; set => _indexInBuffer = value; }
        public bool StaticValue   { get => _staticValue; set => _staticValue = value;  }

        /// <summary>
        /// The blittable form of a bool variable of the graph whose blackboard is given.
        /// </summary>
        public BoolBlittable(IBool source, GraphVariableTree blackboard = null)
        {
            this = source != null ? source.GetBlittable() : default;
        }


        // This gets the value from the blittable representation
        public bool GetIn(Entity graphEntity) => this.GetIn<EDBBool, BoolBlittable, bool>(graphEntity);
        

        // This sets the blittable representation's value to the provided, non-blittable one.
        public void SetIn(Entity graphEntity, bool value) => this.SetIn <EDBBool, BoolBlittable, bool>(graphEntity, value);

        /// <summary>
        /// There is no buffer overload of SetIn here, so writes go through the entity overload.
        /// </summary>
        public bool GetIn(in DynamicBuffer<EDBBool> buffer) => this.GetIn<EDBBool, BoolBlittable, bool>(in buffer);

        public int GetNameHashIn(Unity.Entities.Entity graphEntity) => this.GetNameHashIn<EDBBool, BoolBlittable, bool>(graphEntity);
    }

    /// <summary>
    /// One slot of the per-entity Entity buffer.
    /// </summary>
    [Serializable()]
    public struct EDBEntity : IGraphVarBufferElementData<Entity>
    {
        public Entity _value;
        public int _indexInBuffer;
        public int _nameHash;

        public Entity Value         { get => _value;          set => _value = value; }
        public int IndexInBuffer { get => _indexInBuffer;  set => _indexInBuffer = value; }
        public int NameHash      { get => _nameHash;       set => _nameHash = value; }
    }


    /// <summary>
    /// Entity variables keep no dynamic flag field; IsDynamic is always false.
    /// </summary>
    [Serializable()]
    public struct EntityBlittable : IVarBlittable<Entity>
    {
        [SerializeField] private bool _isNotNull;
        [SerializeField] private int _indexInBuffer;

        public bool IsNotNull     { get => _isNotNull; set => _isNotNull = value; }
        /// <summary>
        /// The setter is absent, so any code assigning IsDynamic through the interface cannot set
        /// it on this type.
        /// </summary>
        public bool IsDynamic    { get => false; }
        public int IndexInBuffer { get => _indexInBuffer; set => _indexInBuffer = value; }
        /// <summary>
        /// An auto property without SerializeField, so this value is not kept by Unity
        /// serialization, unlike the other fields.
        /// </summary>
        public Entity StaticValue { get; set; }

        /// <summary>
        /// UID of the definition behind the entity held, and its name.
        /// </summary>
        public int DefinitionUID { get; set; }
        public StaticString Name { get; set; }

        /// <summary>
        /// Whether the variable is the graph's own slot or a global one, and the global's ID.
        /// </summary>
        public EntityVariableType Type { get; set; }
        public int ID { get; set; }

        /// <summary>
        /// The graph variable holding the entity; null when the entity is fixed.
        /// </summary>
        public GraphVariableReference EntityHolderVariableDefinition { get; set; }

        /// <summary>
        /// Entity variables are never dynamic, so the static form is the variable itself.
        /// </summary>
        public EntityBlittable ResolveStatic() => this;

        /// <summary>
        /// Points the variable at the group's entity (null when there is no group).
        /// </summary>
        public void InitialiseWithGraph(ref ECGraph graph, Group group)
        {
            StaticValue = group != null ? group.Entity : Entity.Null;
            IsNotNull = group != null;
        }

        /// <summary>
        /// The blittable form of an entity variable of the given graph. Entity variables are
        /// never dynamic (see IsDynamic), so isDynamic changes nothing.
        /// </summary>
        public EntityBlittable(DynamicEntity source, GraphDefinition graph, bool isDynamic)
        {
            this = source != null ? source.GetEntity(graph) : default;
        }

        /// <summary>
        /// The entity held.
        /// </summary>
        public static implicit operator Entity(EntityBlittable blittable) => blittable.StaticValue;

        /// <summary>
        /// The node behind the entity held, if it has one.
        /// </summary>
        public Node Value => Component.Node;

        /// <summary>
        /// The held entity's component of type T in the given world, if it has one.
        /// </summary>
        public bool TryGetComponentReadOnly<T>(Unity.Entities.World world, out T component) where T : struct
        {
            var entityManager = (world ?? Unity.Entities.World.DefaultGameObjectInjectionWorld).EntityManager;
            if (StaticValue != Entity.Null && entityManager.HasComponent<T>(StaticValue))
            {
                component = entityManager.GetComponentData<T>(StaticValue);
                return true;
            }
            component = default;
            return false;
        }

        /// <summary>
        /// The held entity's component of type T, if it has one.
        /// </summary>
        public bool TryGetComponentData<T>(out T component) where T : struct, IComponentData
            => BELLENO.Core.Entities.EntityManager.TryGetComponentData(StaticValue, out component);

        /// <summary>
        /// The entity held with its definition; null while no variable is linked.
        /// </summary>
        public BlittedEntity? Blitted => IsNotNull ? new BlittedEntity(StaticValue, DefinitionUID) : null;

        /// <summary>
        /// The node behind the entity held, if it has one.
        /// </summary>
        public EntityNodeComponent Component => new EntityNodeComponent
        {
            Node = BELLENO.Core.Entities.ManagedEntityDirectory.TryGetReference(StaticValue, out Node node) ? node : null
        };


        // This gets the value from the blittable representation
        public Entity GetIn(Entity graphEntity) => this.GetIn<EDBEntity, EntityBlittable, Entity>(graphEntity);
        
        // This sets the blittable representation's value to the provided, non-blittable one.
        public void SetIn(Entity graphEntity, Entity value) => this.SetIn <EDBEntity, EntityBlittable, Entity>(graphEntity, value);

        public Entity GetIn(in DynamicBuffer<EDBEntity> buffer) => this.GetIn<EDBEntity, EntityBlittable, Entity>(in buffer);

        public void SetIn(ref DynamicBuffer<EDBEntity> buffer, Entity value) => this.SetIn<EDBEntity, EntityBlittable, Entity>(ref buffer, value);
        
    }

}
