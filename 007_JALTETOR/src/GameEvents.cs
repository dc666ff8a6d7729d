/*
 * Turns editor task definitions into runtime buffer elements for a state graph, and runs the
 * feature-check task. TaskIsGameFeatureEnabled reads the feature state once, when its element is
 * built, and keeps only the matching transition. The system later runs the task and infers the
 * result from which transition is still set. TaskItemCounter only copies its item ID and threshold
 * into EDBTaskItemCounter, which also holds a count, a triggered flag and one transition.
 */
using System.Collections.Generic;
using BELLENO;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR
{
    // -- IS GAME FEATURE ENABLED -----------------------------------------------------------------------------
    [System.Serializable]
    public class TaskIsGameFeatureEnabled : TaskDefinition<EDBTaskIsGameFeatureEnabled>
    {
        public GameFeatureSettings.Feature Feature;

        public override void CreateBlittable(ref EDBTaskIsGameFeatureEnabled element, GraphDefinition graph)

        {
            base.CreateBlittable(ref element, graph);
            // The feature is read from the GameFacilitator singleton while the element is built,
            // so the answer is fixed into the data at that point rather than checked on each run.
            var facilitator = GameFacilitator.instance;
            var value = facilitator.HasFeatureID(Feature);
            // Only the branch that matches the feature state keeps its transition; the other
            // becomes Null, so exactly one outcome survives into the runtime data.
            if (!value)
                element.TransitionTrue = TransitionBlittable.Null;
            else
                element.TransitionFalse = TransitionBlittable.Null;

        }

        /// <summary>
        /// Returning null means this task lists no event names.
        /// </summary>
        public override List<StaticString> GetEvents() { return null; }
        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
            
        }
    }
    
    
    [System.Serializable]
    public struct EDBTaskIsGameFeatureEnabled : ITaskComponent, IBufferElementData, IComponentTimer
    {
        /// <summary>
        /// After CreateBlittable, one of these two is set to TransitionBlittable.Null. Start reads
        /// the other to decide the result.
        /// </summary>
        public TransitionBlittable TransitionTrue;
        public TransitionBlittable TransitionFalse; 
        [field: SerializeField] [CreateProperty] public int DefinitionUID { get; set; }
        public bool KeepRunningIfComplete => false;
        [field: SerializeField] [CreateProperty] public int IdxInGraph { get; set; }
        [CreateProperty] public float UpdateTimer { get; set; }
    }

    [UpdateAfter(typeof(ESExecuteTaskGameEventsCounter_Base<ESExecuteTaskIsGameFeatureEnabled, EDBTaskIsGameFeatureEnabled>))]
    public partial class ESExecuteTaskIsGameFeatureEnabled : ESExecuteTask<EDBTaskIsGameFeatureEnabled>, ISystemPauseWithGame
    {
        /// <summary>
        /// No feature lookup happens here: a TransitionTrue that is not Null means the feature was
        /// enabled when the element was built.
        /// </summary>
        static void Start(Entity graphEntity, in EDBTaskIsGameFeatureEnabled task, ref EDBControlTask control, out TransitionBlittable transition)
        {
            var value = !task.TransitionTrue.Equals(TransitionBlittable.Null);
            
            if (value)
            {
                // The last argument is the outcome index reported on completion, 0 for the enabled
                // branch and 1 for the disabled one.
                TPComponentGraphUtils.EntityTaskOnComplete(graphEntity, control.UID, task.IdxInGraph, 0);
            }
            else
            {
                TPComponentGraphUtils.EntityTaskOnComplete(graphEntity, control.UID, task.IdxInGraph, 1);
            }

            transition = value ? task.TransitionTrue : task.TransitionFalse;
        }
        
        protected override void UpdateAll()
        {
            // The change filters chained below limit the loop to chunks where ECGraph or
            // EDBControlTask changed since the system last ran. WithoutBurst and Run execute it on
            // the main thread.
            Entities.ForEach((Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, in DynamicBuffer<EDBTaskIsGameFeatureEnabled> tasks) =>
            {
                float realdta = World.Time.DeltaTime;
                // With UpdateUsingRealTime set, the frame's DeltaTime is used; otherwise the
                // scaled elapsed time from timeScaleSource is used.
                float dta = UpdateUsingRealTime ? realdta : (float)timeScaleSource.ScaledElapsedTime;
                
                ESExecuteTask<EDBTaskIsGameFeatureEnabled>.Update(graphEntity, graph, ref taskControls, tasks, dta);
            }).WithName("TaskIsGameFeatureEnabled").WithChangeFilter<ECGraph>().WithChangeFilter<EDBControlTask>().WithoutBurst().Run();
        }
    }

    #region TaskItemCounter

    [System.Serializable]
    public class TaskItemCounter : TaskGameEvent_Base<EDBTaskItemCounter>
    {
        public int GameItem;
        public int Threshold;
        
        public override void CreateBlittable(ref EDBTaskItemCounter element, GraphDefinition graph)
        {
            // The base call runs first, then this task's own fields are copied over.
            base.CreateBlittable(ref element, graph);
            element.GameItem = GameItem;
            element.Threshold = Threshold;
        }
        
        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
            
        }
        
    }

    [System.Serializable]
    public struct EDBTaskItemCounter : IEDBTaskGameEvent_Base
    {

        /// <summary>
        /// ItemCount is not assigned by TaskItemCounter.CreateBlittable, so nothing in this file
        /// gives it a starting value.
        /// </summary>
        public int ItemCount;
        public int GameItem;
        public int Threshold;
        public bool KeepRunningIfComplete => false;
        [field: SerializeField][CreateProperty] public int IdxInGraph { get; set; }
        [CreateProperty] public float UpdateTimer { get; set; }
        [field: SerializeField][CreateProperty] public int DefinitionUID { get; set; }
        public bool Triggered { get; set; }
        [field: SerializeField] public TransitionBlittable TransitionWhenTrue { get; set; }
        
    }
    #endregion
}
