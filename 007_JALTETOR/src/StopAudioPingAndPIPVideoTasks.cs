/*
 * Two main-thread systems share one scan: for each graph entity, they walk its control-task
 * buffer, take only Pending entries, find the task entry with the same IdxInGraph, hand both to
 * Start, and write the control entry back into the buffer. One system handles stop-audio task
 * entries and the other handles stop-PIP-video entries. The file also declares the serializable
 * definitions for stop-ping and stop-PIP-video tasks and the PIP-video buffer element that the
 * second system reads.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using JALTETOR;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using static BELLENO.Core.Platform;
using I2.Loc;
using MessagePack;
using TMPro;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.Jobs;
using Unity.Mathematics;
using Unity.Profiling;
using Unity.Properties;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.Controls;
using UnityEngine.UI;

namespace JALTETOR
{
    public class ESExecuteTaskStopAudioCore : ESExecuteTask<EDBTaskStopAudioCore>, ISystemPauseWithGame
    {
        protected override void UpdateAll()
        {
            // Runs on the main thread without Burst, once per entity that has a graph, a control
            // buffer and a buffer of these task entries.
            Entities.ForEach((Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, in DynamicBuffer<EDBTaskStopAudioCore> tasks) =>
            {
                // The NativeArray aliases the buffer's memory, so assigning into controls updates
                // the entity's buffer directly.
                NativeArray<EDBControlTask> controls = taskControls.AsNativeArray();
                // Declared once and reused across iterations; it is only read when a match sets
                // taskFound.
                EDBTaskStopAudioCore task = default(EDBTaskStopAudioCore);
                ReadOnlySpan<EDBTaskStopAudioCore> span2 = tasks.AsNativeArray().AsReadOnlySpan();
                for (int c = 0; c < controls.Length; c++)
                {
                    EDBControlTask item = controls[c];
                    // Non-pending entries are skipped, so each control is passed to Start only
                    // while it is still Pending.
                    if (item.Status != TaskStatus.Pending)
                    {
                        continue;
                    }
                    bool taskFound = false;
                    // Linear search where the first match wins, so a duplicate IdxInGraph is
                    // ignored; with 3 controls and 4 tasks this is at most 12 comparisons.
                    for (int i = 0; i < span2.Length; i++)
                    {
                        if (span2[i].IdxInGraph == item.IdxInGraph)
                        {
                            taskFound = true;
                            task = span2[i];
                            break;
                        }
                    }
                    // With no matching task entry, the control is left unchanged and stays Pending
                    // for the next update.
                    if (taskFound)
                    {
                        Start(graphEntity, in task, ref item);
                        // item is a local copy, so without this write-back any change Start makes
                        // through ref would be lost.
                        controls[c] = item;
                    }
                }
            }).WithoutBurst().Run();
        }

        private static void Start(Entity graphEntity, in EDBTaskStopAudioCore task, ref EDBControlTask control)
        {
        }
    }
    [Serializable]
    public class TaskStopPing : TaskDefinition<EDBTaskStopPing>
    {
        /// <summary>
        /// Unity serializes enum fields as their integer value, so renumbering these entries would
        /// change what saved assets select.
        /// </summary>
        public enum PingFinder
        {
            ByName = 0,
            ByRoomDefinition = 1,
            ByItemDefinition = 2,
            ByStaffType = 3,
            ByLandscapeBrushDefinition = 4,
            ByHubSubMenu = 5,
            ByResearchDefinition = 6,
            ByTrainingQualification = 7,
            ByGameItemUpgrade = 8,
            ByEventsMenu = 9,
            ByExpelStudent = 10,
            ByCourseManagementNewCourse = 11,
            ByLoan = 12
        }

        public PingFinder FinderMode;

        /// <summary>
        /// Serialized by reference, so the stored instance keeps its own runtime type and may be
        /// null.
        /// </summary>
        [SerializeReference]
        public StaticString PingName;

        public override void CreateBlittable(ref EDBTaskStopPing element, GraphDefinition graph)
        {
        }

        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
        }
    }
}
namespace JALTETOR
{
    public class ESExecuteStopPIPVideo : ESExecuteTask<EDBTaskStopPIPVideo>
    {
        protected override void UpdateAll()
        {
            // Same scan as the stop-audio system, over stop-PIP-video entries.
            Entities.ForEach((Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, in DynamicBuffer<EDBTaskStopPIPVideo> tasks) =>
            {
                NativeArray<EDBControlTask> controls = taskControls.AsNativeArray();
                EDBTaskStopPIPVideo task = default(EDBTaskStopPIPVideo);
                ReadOnlySpan<EDBTaskStopPIPVideo> span2 = tasks.AsNativeArray().AsReadOnlySpan();
                for (int c = 0; c < controls.Length; c++)
                {
                    EDBControlTask item = controls[c];
                    if (item.Status != TaskStatus.Pending)
                    {
                        continue;
                    }
                    bool taskFound = false;
                    // First entry with a matching IdxInGraph is used; later duplicates are
                    // ignored.
                    for (int i = 0; i < span2.Length; i++)
                    {
                        if (span2[i].IdxInGraph == item.IdxInGraph)
                        {
                            taskFound = true;
                            task = span2[i];
                            break;
                        }
                    }
                    if (taskFound)
                    {
                        Start(graphEntity, in task, ref item);
                        // Copies the possibly modified control back, since item is a copy of the
                        // buffer element.
                        controls[c] = item;
                    }
                }
            }).WithoutBurst().Run();
        }

        private static void Start(Entity graphEntity, in EDBTaskStopPIPVideo task, ref EDBControlTask control)
        {
        }
    }
}
namespace JALTETOR
{
    [Serializable]
    public class TaskStopPIPVideo : TaskDefinition<EDBTaskStopPIPVideo>
    {
        public override void CreateBlittable(ref EDBTaskStopPIPVideo element, GraphDefinition graph)
        {
        }

        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
        }
    }
}
namespace JALTETOR
{
    /// <summary>
    /// Buffer element read by the stop-PIP-video system, which matches it to control entries
    /// through IdxInGraph.
    /// </summary>
    [Serializable]
    public struct EDBTaskStopPIPVideo : ITaskComponent, IBufferElementData, IComponentTimer
    {
        [CreateProperty]
        [field: SerializeField]
        public int DefinitionUID { get; set; }

        /// <summary>
        /// Always false for this task type.
        /// </summary>
        public bool KeepRunningIfComplete
        {
            get
            {
                return default(bool);
            }
        }

        [CreateProperty]
        [field: SerializeField]
        public int IdxInGraph { get; set; }

        /// <summary>
        /// Without a field-targeted SerializeField, Unity does not serialize this backing field, so
        /// it is not saved with the asset.
        /// </summary>
        [CreateProperty]
        public float UpdateTimer { get; set; }
    }
}
