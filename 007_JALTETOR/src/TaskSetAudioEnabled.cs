using System;
using Unity.Properties;
using Unity.Entities;
using Unity.Profiling;
using UnityEngine;
using System.Runtime.InteropServices;
using Unity.Collections;
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Entities;

namespace JALTETOR
{

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct EDBTaskSetAudioEnabled : ITaskComponent, IBufferElementData, IComponentTimer
    {
        [field: SerializeField] [CreateProperty] public int DefinitionUID { get; set; }
        public bool KeepRunningIfComplete => false;
        [field: SerializeField] [CreateProperty] public int IdxInGraph { get; set; }
        [CreateProperty] public float UpdateTimer { get; set; }
    }

    public partial class ESExecuteTaskSetAudioEnabled : ESExecuteTask<EDBTaskSetAudioEnabled>, ISystemPauseWithGame
    {
        EntityQuery m_group;
        ProfilerMarker m_start;

        protected override void UpdateAll()
        {
            Dependency = Schedule(m_group, Dependency);
        }

        /// <summary>
        /// Runs once when the task starts. It turns audio on for the graph that owns this task and
        /// reports the task complete in the same step.
        /// </summary>
        static void Start(Entity graphEntity, in EDBTaskSetAudioEnabled task, ref EDBControlTask control)
        {
            var audioEnabled = EM.GetComponent<ECGraph>(graphEntity).GetFlag(ECGraph.EFlag.AudioEnabled);
            // The write happens only when the flag is off, so a graph that already has audio on is
            // left unchanged.
            if (!audioEnabled)
                EM.SetComponent(graphEntity, new ECGraph(EM.GetComponent<ECGraph>(graphEntity)).SetFlag(ECGraph.EFlag.AudioEnabled, true));
            // Completion is set whether or not the flag changed. KeepRunningIfComplete is false,
            // so the task ends here.
            control.SetComplete();
        }
    }
}
