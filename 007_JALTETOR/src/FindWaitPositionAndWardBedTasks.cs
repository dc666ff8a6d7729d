/*
 * Pairs two serializable task definitions, one for a wait position and one for a ward bed, with
 * blittable structs used as dynamic buffer elements. Each definition class derives from
 * TaskDefinition over its struct, and its CreateBlittable override receives that struct by
 * reference together with the owning GraphDefinition. An ESExecuteTask subclass over the
 * wait-position struct keeps an entity query, a profiler marker and a navigation sample range
 * constant, and implements ISystemPauseWithGame.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Rendering;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using Unity.Entities;
using Unity.Jobs;
using Unity.Profiling;
using Unity.Properties;
using Unity.Collections;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
    [Serializable]
    public struct EDBTaskFindWaitPosition : ITaskComponent, IBufferElementData, IComponentTimer
    {
        [CreateProperty]
        [field: SerializeField]
        public int DefinitionUID { get; set; }

        /// <summary>
        /// Returns the bool default, so this is false in every case.
        /// </summary>
        public bool KeepRunningIfComplete { get { return default; } }

        [CreateProperty]
        [field: SerializeField]
        public int IdxInGraph { get; set; }

        /// <summary>
        /// Unlike the two properties above, this has CreateProperty but no field-level
        /// SerializeField, so Unity's serializer does not store its backing field.
        /// </summary>
        [CreateProperty]
        public float UpdateTimer { get; set; }

        public EntityBlittable ActivityRoom;

        public float SearchRadius;

        public Vector3Blittable StoreTo;

        public EntityBlittable StoreRoom;

        public FloatBlittable MinAngleFromDoor;
    }

    [Serializable]
    public class TaskFindWaitPosition : TaskDefinition<EDBTaskFindWaitPosition>
    {
        /// <summary>
        /// SerializeReference lets each of these fields hold a polymorphic instance that is
        /// serialized by reference rather than by declared type.
        /// </summary>
        [SerializeReference]
        public DynamicEntity_Location ActivityRoom;

        [SerializeReference]
        public StaticFloat SearchRadius;

        [SerializeReference]
        public StaticFloat MinAngleFromDoor;

        [SerializeReference]
        public DynamicVector3 StoreTo;

        [SerializeReference]
        public DynamicEntity_Location StoreRoom;

        public override void CreateBlittable(ref EDBTaskFindWaitPosition element, GraphDefinition graph) { }

        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog) { }
    }

    public class ESExecuteTaskFindWaitPosition : ESExecuteTask<EDBTaskFindWaitPosition>, ISystemPauseWithGame
    {
        private const float NAV_SAMPLE_RANGE = 2F;

        private EntityQuery query;

        private ProfilerMarker profilerMarker;

        protected override void UpdateAll() { }

        private static void Start(Entity graphEntity, in ECGraph ecGraph, in EDBTaskFindWaitPosition task, ref EDBControlTask control) { }
    }

    [Serializable]
    public class TaskFindWardBed : TaskDefinition<EDBTaskFindWardBed>
    {
        /// <summary>
        /// Without SerializeReference, Unity serializes this field as its declared type, unlike the
        /// other dynamic fields in this class.
        /// </summary>
        public DynamicEntity_Character TargetCharacter;

        [SerializeReference]
        public DynamicEntity_Location TargetRoom;

        public int GameItemDefinition;

        [SerializeReference]
        public DynamicEntity_Item StoreItemTo;

        [SerializeReference]
        public DynamicBool StoreIsUsingLeftSide;

        public override void CreateBlittable(ref EDBTaskFindWardBed element, GraphDefinition graph) { }

        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog) { }
    }

    [Serializable]
    public struct EDBTaskFindWardBed : ITaskComponent, IBufferElementData, IComponentTimer
    {
        [CreateProperty]
        [field: SerializeField]
        public int DefinitionUID { get; set; }

        /// <summary>
        /// Returns the bool default, false, exactly as the wait-position struct does.
        /// </summary>
        public bool KeepRunningIfComplete { get { return default; } }

        [CreateProperty]
        [field: SerializeField]
        public int IdxInGraph { get; set; }

        [CreateProperty]
        public float UpdateTimer { get; set; }

        public EntityBlittable TargetCharacter;

        public EntityBlittable TargetRoom;

        public EntityBlittable StoreItemTo;

        public BoolBlittable StoreIsUsingLeftSide;

        public TransitionBlittable TransitionOnSuccess;

        public TransitionBlittable TransitionOnFail;
    }
}
