/*
 * Defines a random-wait task system and a release-interaction task, made of a serializable
 * definition class and the buffer element it targets. The definition and the element each carry
 * the same three flags: StayInGraph, StayInSocialGroup and SuperInterrupt. The element also holds
 * the character it acts on, a definition ID, an index in the graph and an update timer.
 */
namespace JALTETOR
{
    public class ESExecuteTaskRandomWait : global::BELLENO.Core.GOOSE.ESExecuteTask<EDBTaskRandomWait>, global::BELLENO.Core.ISystemPauseWithGame
    {
        protected override void UpdateAll()
        {
        }

        /// <summary>
        /// The task, control and random state are passed by ref, so changes here reach the caller's
        /// copies.
        /// </summary>
        private static void Start(ref EDBTaskRandomWait task, ref global::BELLENO.Core.GOOSE.EDBControlTask control, ref global::Unity.Mathematics.Random random, global::Unity.Entities.DynamicBuffer<global::BELLENO.Core.GOOSE.EDBFloat> floats)
        {
        }

        private static void Tick(ref EDBTaskRandomWait task, float deltaTime, ref global::BELLENO.Core.GOOSE.EDBControlTask control, ref global::BELLENO.Core.GOOSE.TransitionBlittable transition)
        {
        }
    }

    [global::System.Serializable]
    public struct EDBTaskReleaseInteraction : global::BELLENO.Core.GOOSE.ITaskComponent, global::Unity.Entities.IBufferElementData, global::BELLENO.Core.Entities.IComponentTimer
    {
        /// <summary>
        /// The flags default to false, so a new element reports ExitGraph and ExitSocialGroup as
        /// true.
        /// </summary>
        public bool StayInGraph;
        public bool StayInSocialGroup;
        public bool SuperInterrupt;

        /// <summary>
        /// The character that leaves its interaction or social group.
        /// </summary>
        public global::BELLENO.Core.GOOSE.EntityBlittable Character;

        public bool ExitGraph => !StayInGraph;
        public bool ExitSocialGroup => !StayInSocialGroup;

        [field: global::UnityEngine.SerializeField]
        [global::Unity.Properties.CreatePropertyAttribute]
        public int DefinitionUID { get; set; }

        /// <summary>
        /// Always false for this element type.
        /// </summary>
        public bool KeepRunningIfComplete
        {
            get
            {
                return false;
            }
        }

        [field: global::UnityEngine.SerializeField]
        [global::Unity.Properties.CreatePropertyAttribute]
        public int IdxInGraph { get; set; }

        /// <summary>
        /// Unlike DefinitionUID and IdxInGraph, this backing field has no SerializeField, so Unity
        /// serialization skips it.
        /// </summary>
        [global::Unity.Properties.CreatePropertyAttribute]
        public float UpdateTimer { get; set; }
    }

    [global::System.Serializable]
    public class TaskReleaseInteractionDefinition : global::BELLENO.Core.GOOSE.TaskDefinition<EDBTaskReleaseInteraction>
    {
        public bool StayInGraph;
        public bool StayInSocialGroup;
        public bool SuperInterrupt;

        /// <summary>
        /// The element is passed by ref, so it is filled in place inside the caller's buffer.
        /// </summary>
        public override void CreateBlittable(ref EDBTaskReleaseInteraction element, global::BELLENO.Core.GOOSE.GraphDefinition graph)
        {
        }

        protected override void ValidateDataInternal(global::BELLENO.Core.GOOSE.GraphDefinition context, global::BELLENO.Core.GOOSE.StateDefinition state, bool withRuntimeLog)
        {
        }
    }
}
