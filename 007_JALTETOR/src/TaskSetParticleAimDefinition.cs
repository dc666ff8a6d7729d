/*
 * Authoring definition for the particle-aim task, whose CreateBlittable hook receives an
 * EDBTaskSetParticleAim element by reference together with the graph.
 */
using System;
using BELLENO.Core.GOOSE;
using UnityEngine;

namespace JALTETOR
{
    [Serializable]
    public class TaskSetParticleAimDefinition : TaskDefinition<EDBTaskSetParticleAim>
    {
        /// <summary>
        /// SerializeReference makes Unity keep the concrete DynamicEntity subtype and allows null.
        /// </summary>
        [SerializeReference]
        public DynamicEntity Target;

        public string BoneName;

        public override void CreateBlittable(ref EDBTaskSetParticleAim element, GraphDefinition graph)
        {
        }

        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
        }
    }
}
