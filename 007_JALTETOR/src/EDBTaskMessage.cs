/*
 * Defines a message task that lives in an entity's buffer. EDBTaskMessage holds the runtime state:
 * open and close transitions, a message hash, the last status, a popup flag, the definition and
 * graph indices, and an update timer. TaskMessageSaveData is its save record.
 * TaskMessageDefinition is the serialized authoring side, referencing the message and its open and
 * close events. The definition's build, save, restore, event and validation overrides do no work
 * here.
 */
namespace JALTETOR
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using Unity.Entities;
    using UnityEngine;
    using BELLENO.Core.Entities;
    using BELLENO.Core.GOOSE;
    using Unity.Properties;

    /// <summary>
    /// As an IBufferElementData, several of these can sit in one entity's dynamic buffer. The
    /// [CreateProperty] accessors expose private serialized fields, which Unity still serializes
    /// through [SerializeField].
    /// </summary>
    [Serializable]
    public struct EDBTaskMessage : ITaskComponent, IBufferElementData, IComponentTimer
    {
        public TransitionBlittable TransitionOnOpen;
        public TransitionBlittable TransitionOnClose;
        [CreateProperty]
        public int DefinitionUID
        {
            get => _definitionUID;
            set => _definitionUID = value;
        }
        public int MessageHashCode;
        /// <summary>
        /// Expression-bodied default, so this always reports false.
        /// </summary>
        public bool KeepRunningIfComplete => default;
        public Message.Status LastStatus;
        public bool CreatePopup;
        [SerializeField]
        private int _definitionUID;
        [SerializeField]
        private int _idxInGraph;
        [CreateProperty]
        public int IdxInGraph
        {
            get => _idxInGraph;
            set => _idxInGraph = value;
        }
        private float _updateTimer;
        [CreateProperty]
        public float UpdateTimer
        {
            get => _updateTimer;
            set => _updateTimer = value;
        }
    }

    public struct TaskMessageSaveData : ITaskSaveData
    {
        public int _idxInGraph;
        public Message.Status LastStatus;
        /// <summary>
        /// Reads always return 0 and assignments are discarded; it does not forward to the public
        /// _idxInGraph field above.
        /// </summary>
        public int IdxInGraph { get => default; set {} }
    }

    [Serializable]
    public class TaskMessageDefinition : TaskDefinition<EDBTaskMessage>
    {
        [SerializeReference]
        public MessageDefinition Message;
        [SerializeReference]
        public StaticString OpenEvent;
        [SerializeReference]
        public StaticString CloseEvent;

        public override void CreateBlittable(ref EDBTaskMessage element, GraphDefinition graph)
        {
            // Nothing to do
        }

        protected override void RestoreSaveDataInternal(ref EDBTaskMessage element, Graph graph, in ITaskSaveData data, in TaskRestoreParameters parameters)
        {
            // Nothing to do
        }

        protected override ITaskSaveData SaveInternal(in EDBTaskMessage element)
        {
            // No TaskMessageSaveData is produced; callers get null.
            return null;
        }

        public override List<StaticString> GetEvents()
        {
            // Returns null rather than an empty list, even though OpenEvent and CloseEvent are
            // declared on this definition.
            return null;
        }

        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
            // Nothing to do
        }
    }
}
