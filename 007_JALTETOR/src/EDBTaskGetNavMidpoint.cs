/*
 * Holds one graph task's settings as a dynamic-buffer element. It stores source and target
 * entities, a blend ratio, the vector slot that receives the result, success and failure
 * transitions, and bookkeeping for its definition ID, position in the graph and update timer.
 */
using BELLENO.Core.GOOSE;
using System;
using Unity.Burst;
using Unity.Assertions;
using Unity.Collections;
using Unity.Entities;
using Unity.Properties;
using BELLENO.Core;
using BELLENO.Core.Entities;
using UnityEngine;
namespace JALTETOR
{
    [Serializable]
    public struct EDBTaskGetNavMidpoint: ITaskComponent, IBufferElementData, IComponentTimer
    {
        public BELLENO.Core.GOOSE.EntityBlittable SourceEntity;
        public BELLENO.Core.GOOSE.EntityBlittable TargetEntity;
        public BELLENO.Core.GOOSE.FloatBlittable Ratio;
        public BELLENO.Core.GOOSE.Vector3Blittable StoreTo;
        public BELLENO.Core.GOOSE.TransitionBlittable TransitionSuccess;
        public BELLENO.Core.GOOSE.TransitionBlittable TransitionFail;
        [CreateProperty]
        [field: SerializeField]
        public int DefinitionUID { get; set; }

        /// <summary>
        /// Fixed at true for every instance with no setter, so callers that read it to decide
        /// whether a completed task keeps running always get "keep running".
        /// </summary>
        public bool KeepRunningIfComplete
        {
            get { return true; }
        }

        [CreateProperty]
        [field: SerializeField]
        public int IdxInGraph { get; set; }

        [CreateProperty]
        public float UpdateTimer { get; set; }
    }
}
