/*
 * Editor-side definition of a set-position task, holding a target, a DynamicDestination flag, and
 * a destination as a position or an entity, for filling an EDBTaskSetPosition element.
 */
namespace JALTETOR
{
    using System;
    using BELLENO.Core.GOOSE;
    using UnityEngine;

    [Serializable]
    public class TaskSetPositionDefinition : TaskDefinition<EDBTaskSetPosition>
    {
        public override void CreateBlittable(ref EDBTaskSetPosition element, GraphDefinition graph)
        {
        }

        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
        }

        /// <summary>
        /// SerializeReference lets Unity store polymorphic values by reference, which the
        /// interface-typed IVector3 field below also needs.
        /// </summary>
        [SerializeReference]
        public DynamicEntity Target;

        public bool DynamicDestination;

        [SerializeReference]
        public IVector3 DestinationPosition;

        [SerializeReference]
        public DynamicEntity DestinationTarget;
    }
}
