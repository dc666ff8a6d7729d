using System;
using Unity.Entities;
using UnityEngine;
using BELLENO.Core.Entities;
using BELLENO.Core.Serialisation;

/* Reminder of serialisation comments:
 * Ref: https://docs.unity3d.com/Manual/script-Serialization-Custom.html
 *      https://docs.unity3d.com/ScriptReference/SerializeReference.html
 *      https://docs.unity3d.com/ScriptReference/SerializeField.html
 *      https://docs.unity3d.com/ScriptReference/Serializable.html
 *      https://docs.unity3d.com/ScriptReference/SerializeReference.html
 *
 * Using [SerializeReference] with an abstract (interface or abstract class) type makes Unity collect a list of derived (implementation) types from the project (if applicable) and present it like a drop-down type selection,
 *      but this list seems to limited to the UnityEngine.Application Assemblies list.
 */
namespace BELLENO.Core.GOOSE
{
    #region Base
    /// <summary>
    /// Serialisable wrapper whose value comes from an entity-typed graph variable held by
    /// reference; the value type is Entity and the stored form is EDBEntity.
    /// </summary>
    [Serializable]
    public class DynamicEntity : DynamicVar<Entity, EDBEntity>, IBlittable<EntityBlittable>
    {
        /// <summary>
        /// SerializeReference lets the inspector hold any subtype of GraphEntity, and the field is
        /// polymorphic rather than copied by value.
        /// </summary>
        [SerializeField, SerializeReference] GraphEntity _reference;

        protected override GraphVar<Entity, EDBEntity> ReferenceInternal => _reference;

        /// <summary>
        /// Each subclass states how likely its referenced entity is to be a graph node; the base
        /// gives the default Probability.
        /// </summary>
        public virtual Probability IsNode => default;

        /// <summary>
        /// Returns the default EntityBlittable, so no field of this object is carried into the
        /// blittable form.
        /// </summary>
        public EntityBlittable CreateBlittable() { return default; }

        /// <summary>
        /// Adds the variable to the graph being baked; an entity variable needs nothing beyond its
        /// blittable form, which the task element holds.
        /// </summary>
        public void AppendBlittable(Graph graph) { }

        /// <summary>
        /// How the selector finds its node, among which nodes it looks, the kind of spawn it
        /// selects (empty for any) and the actor it resolves on.
        /// </summary>
        public NodeSelectorKernelType KernelType { get; set; }
        public TargetType TargetType { get; set; }
        public string SpawnSelectorType { get; set; } = string.Empty;
        public ActorReference OnActor { get; set; }

        /// <summary>
        /// Whether the selector looks among the nodes asked for (Anything matches every kind).
        /// </summary>
        public bool CheckCorrectTargetType(TargetType findAmong) => findAmong == TargetType.Anything || TargetType == findAmong;

        /// <summary>
        /// Whether the selector's spawn type is allowed for the task; a selector with no spawn type
        /// is allowed everywhere.
        /// </summary>
        public bool CheckAllowedSpawnTypes(GraphDefinition context, StateDefinition state, bool withRuntimeLog, string taskName, string taskType, string label) => string.IsNullOrEmpty(SpawnSelectorType);

        /// <summary>
        /// The selector in short, for messages: its kind and the variable it reads.
        /// </summary>
        public string CompileToCompactDisplayString() => $"{GetType().Name}({ReferenceName})";

        public bool UsesTargetingPosition() => KernelType == NodeSelectorKernelType.TargetingPosition;

        /// <summary>
        /// Whether a graph of the given name and type can hold this variable: any graph that has a
        /// type (None is no graph context).
        /// </summary>
        public bool IsValidForEntityType(string graphName, GraphType graphType) => graphType != GraphType.None;

        /// <summary>
        /// The linked entity variable in blittable form, for baking into the graph's task elements.
        /// </summary>
        public EntityBlittable GetEntity(GraphDefinition graph)
        {
            return new EntityBlittable
            {
                IsNotNull     = _reference != null,
                IndexInBuffer = _reference != null ? _reference.NameHash : -1,
                StaticValue   = _reference != null ? _reference.StaticValue : Entity.Null,
            };
        }
    }
    #endregion

    #region Definitions
    /// <summary>
    /// Locations, items and interactions are marked as almost never being nodes, while characters,
    /// activities and groups are marked as almost always being nodes.
    /// </summary>
    [Serializable]
    public class DynamicEntity_Location : DynamicEntity
    {
        public override Probability IsNode => Probability.Never;
    }
    [Serializable]
    public class DynamicEntity_Character : DynamicEntity
    {
        public override Probability IsNode => Probability.Always;
    }
    [Serializable]
    public class DynamicEntity_Item : DynamicEntity
    {
        public override Probability IsNode => Probability.Never;
    }
    [Serializable]
    public class DynamicEntity_Interaction : DynamicEntity
    {
        public override Probability IsNode => Probability.Never;
    }
    [Serializable]
    public partial class DynamicEntity_Activity : DynamicEntity
    {
        public override Probability IsNode => Probability.Always;
    }
    [Serializable]
    public class DynamicEntity_Group : DynamicEntity
    {
        public override Probability IsNode => Probability.Always;
    }
    #endregion
}
