/*
 * Declares a graph task, in authoring and runtime forms, that carries a character reference and a
 * staff type. TaskGetTeacherWithFreeTrainingSlot holds the editor-set values and checks them in
 * ValidateDataInternal. CreateBlittable copies them into an EDBTaskGetTeacherWithFreeTrainingSlot
 * buffer element. ESExecuteTaskGetTeacherWithFreeTrainingSlot is the system bound to that element
 * type and pauses with the game.
 */
using System.Runtime.InteropServices;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;
using UnityEngine.Assertions;

namespace JALTETOR
{
    [System.Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct EDBTaskGetTeacherWithFreeTrainingSlot : ITaskComponent, IBufferElementData, IComponentTimer
    {
        /// <summary>
        /// Entity form of the authoring StoreCharacterTo reference, written only by
        /// CreateBlittable.
        /// </summary>
        public EntityBlittable StoreCharacterTo;
        public EStaffType StaffType;

        [field: SerializeField]
        [CreateProperty]
        public int DefinitionUID { get; set; }

        /// <summary>
        /// Expression-bodied constant, so it is not serialized and every element of this type
        /// reports false.
        /// </summary>
        public bool KeepRunningIfComplete => false;

        [field: SerializeField]
        [CreateProperty]
        public int IdxInGraph { get; set; }

        [CreateProperty]
        public float UpdateTimer { get; set; }
    }

    [System.Serializable]
    public class TaskGetTeacherWithFreeTrainingSlot : TaskDefinition<EDBTaskGetTeacherWithFreeTrainingSlot>
    {
        [SerializeReference]
        public DynamicEntity_Character StoreCharacterTo;
        [SerializeField]
        public EStaffType StaffType;

        public override void CreateBlittable(ref EDBTaskGetTeacherWithFreeTrainingSlot element, GraphDefinition graph)
        {
            // The base call runs first, and this task's own fields are copied onto the element
            // after it.
            base.CreateBlittable(ref element, graph);
            // There is no null check here, so a null StoreCharacterTo throws a
            // NullReferenceException at this call.
            element.StoreCharacterTo = StoreCharacterTo.CreateBlittable();
            element.StaffType = StaffType;
        }

        #region Conditions

        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
            base.ValidateDataInternal(context, state, withRuntimeLog);

            // The message is prefixed with the task Name so a failing assert points to the task
            // that caused it.
            Assert.IsNotNull(StoreCharacterTo, Name + " - StoreCharacterTo is not Valid");
        }

        #endregion
    }

    public partial class ESExecuteTaskGetTeacherWithFreeTrainingSlot : ESExecuteTask<EDBTaskGetTeacherWithFreeTrainingSlot>, ISystemPauseWithGame
    {
        #region Unity Functions

        protected override void UpdateAll()
        {
            Entities
                .ForEach((Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, ref DynamicBuffer<EDBTaskGetTeacherWithFreeTrainingSlot> tasks) =>
                {
                })
                .ScheduleParallel();
        }

        static void Start(Entity graphEntity, in EDBTaskGetTeacherWithFreeTrainingSlot task, ref EDBControlTask control)
        {
        }

        #endregion
    }
}
