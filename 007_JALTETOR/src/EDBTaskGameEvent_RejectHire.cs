/*
 * Buffer element holding one reject-hire game-event task's runtime state inside a graph entity's
 * dynamic buffer, so several such tasks can sit on one graph and each is located by its graph
 * index and definition ID.
 */
using System;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using UnityEngine;
using Unity.Properties;

namespace JALTETOR
{
    [Serializable]
    public struct EDBTaskGameEvent_RejectHire : IEDBTaskGameEvent_Base, ITaskComponent, IBufferElementData, IComponentTimer
    {

        [field: SerializeField]
        [CreateProperty]
        public int IdxInGraph { get; set; }

        [CreateProperty]
        public float UpdateTimer { get; set; }

        [field: SerializeField]
        [CreateProperty]
        public int DefinitionUID { get; set; }

        public bool Triggered { get; set; }

        [field: SerializeField]
        public TransitionBlittable TransitionWhenTrue { get; set; }

        /// <summary>
        /// Always false, so a completed task of this kind does not keep running.
        /// </summary>
        public bool KeepRunningIfComplete => false;
    }
}
