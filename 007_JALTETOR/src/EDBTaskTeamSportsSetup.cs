/*
 * Holds the per-task data a team sport setup needs for character animation. A serializable buffer
 * element stores a playing-character count, the fight, radius, follow and safe-run distances, and
 * entity references for a center interaction, the ball, two score targets and two teams. An
 * authoring definition mirrors these values as static numbers and as dynamic entity or
 * entity-group references. The element also carries its definition id, its index in the graph and
 * an update timer.
 */
using System;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// This struct store all information about TeamSport needed to compute each character animation.
    /// </summary>
    [Serializable]
    public struct EDBTaskTeamSportsSetup : ITaskComponent, IBufferElementData, IComponentTimer
    {
        public int PlayingCharactersCount;
        public float FightDistance;
        public float Radius;

        public float FollowDistance;
        public float SafeRunDistance;

        public EntityBlittable CenterInteraction;

        public EntityBlittable Ball;
        public EntityBlittable ScoreRed;
        public EntityBlittable ScoreBlue;

        public EntityBlittable TeamRed;
        public EntityBlittable TeamBlue;

        /// <summary>
        /// The field-targeted attribute lets Unity serialize the auto-property's backing field, and
        /// CreateProperty exposes it to Unity.Properties.
        /// </summary>
        [field: SerializeField]
        [CreateProperty]
        public int DefinitionUID { get; set; }

        /// <summary>
        /// The task always reports false here, so it is not kept running once it completes.
        /// </summary>
        public bool KeepRunningIfComplete => false;

        [field: SerializeField]
        [CreateProperty]
        public int IdxInGraph { get; set; }

        /// <summary>
        /// Unlike the two properties above, this one has no SerializeField on its backing field.
        /// </summary>
        [CreateProperty]
        public float UpdateTimer { get; set; }
    }

    /// <summary>
    /// This definition store all information about TeamSport needed to compute each character animation.
    /// </summary>
    [Serializable]
    public class TaskTeamSportsSetupDefinition : TaskDefinition<EDBTaskTeamSportsSetup>
    {
        /// <summary>
        /// SerializeReference stores each value by reference, so a subclass of the declared type
        /// can be assigned and kept.
        /// </summary>
        [SerializeReference] public StaticInt ActiveCharactersCount;

        [SerializeReference] public DynamicEntity Ball;

        [SerializeReference] public DynamicEntity ScoreRed;

        [SerializeReference] public DynamicEntity ScoreBlue;

        /// <summary>
        /// The teams use group references, while the ball and the score targets each use a single
        /// entity reference.
        /// </summary>
        [SerializeReference] public DynamicEntity_Group TeamRed;

        [SerializeReference] public DynamicEntity_Group TeamBlue;

        [SerializeReference] public StaticFloat FightDistance;

        [SerializeReference] public DynamicEntity CenterInteraction;

        [SerializeReference] public StaticFloat Radius;

        [SerializeReference] public StaticFloat FollowDistance;

        [SerializeReference] public StaticFloat SafeRunDistance;
        public override void CreateBlittable(ref EDBTaskTeamSportsSetup element, GraphDefinition graph)
        {
        }

        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
        }
    }
}
