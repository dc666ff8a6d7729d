/*
 * Holds the definition, the per-task runtime element and the system for graph tasks tied to the
 * landscaping CreateBrush event. TaskGameEvent_LandscapeBrushCreated is the serializable
 * definition, typed to the buffer element it pairs with. EDBTaskGameEvent_LandscapeBrushCreated is
 * that element: it carries each task's graph index, definition id, timer, triggered flag and
 * true-transition. ESExecuteTaskGameEvent_LandscapeBrushCreated is typed over both and has a
 * handler for CreateBrush events.
 */
using System;
using UnityEngine;
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Entities;
using Unity.Entities;
using Unity.Properties;
using Unity.Entities.CodeGeneratedJobForEach;
using Unity.Entities.Serialization;
using Unity.Properties.Adapters.Contravariant;
using JALTETOR.BuildEvents.Build.Landscaping;

namespace JALTETOR
{
    /// <summary>
    /// [System.Serializable] lets Unity's serializer store instances held in serialized fields;
    /// unlike TaskGameEvent_OpenStaffCV, it declares no settings of its own.
    /// </summary>
    [System.Serializable]
    [global::Il2CppDummyDll.Token(Token = "0x200138C")]
    public class TaskGameEvent_LandscapeBrushCreated : TaskGameEvent_Base<EDBTaskGameEvent_LandscapeBrushCreated>
    {
        /// <summary>
        /// Validation hook receiving the graph definition, the owning state and the withRuntimeLog
        /// flag; this class adds no fields of its own to check.
        /// </summary>
        [global::Il2CppDummyDll.Token(Token = "0x60058BF")]
        [global::Il2CppDummyDll.Address(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000", Slot = "9")]
        protected override void ValidateDataInternal(BELLENO.Core.GOOSE.GraphDefinition context, BELLENO.Core.GOOSE.StateDefinition state, bool withRuntimeLog) { }
    }

    /// <summary>
    /// Implementing IBufferElementData makes this an element of an entity's DynamicBuffer, one per
    /// task. Because it is a struct, reading an element yields a copy, so changes to Triggered or
    /// UpdateTimer last only once the copy is written back into the buffer.
    /// </summary>
    [System.Serializable]
    [global::Il2CppDummyDll.Token(Token = "0x200138D")]
    public struct EDBTaskGameEvent_LandscapeBrushCreated : IEDBTaskGameEvent_Base, BELLENO.Core.GOOSE.ITaskComponent, Unity.Entities.IBufferElementData, BELLENO.Core.Entities.IComponentTimer
    {
        [global::Il2CppDummyDll.Token(Token = "0x17000CE0")]
        public bool KeepRunningIfComplete
        {
            [global::Il2CppDummyDll.Token(Token = "0x60058C1")]
            [global::Il2CppDummyDll.Address(RVA = "0x7E2F20", Offset = "0x7E1920", VA = "0x1807E2F20", Slot = "8")]
            get
            {
                // Returns default(bool), which is false, on every call; no field backs this
                // property.
                bool a; a = default; return a;
            }
        }

        /// <summary>
        /// [field: SerializeField] targets the auto-property's backing field, which Unity would not
        /// serialize otherwise. CreateProperty exposes the property to Unity.Properties visitors.
        /// </summary>
        [global::Il2CppDummyDll.Token(Token = "0x17000CE1")]
        [Unity.Properties.CreateProperty]
        [field: UnityEngine.SerializeField]
        public int IdxInGraph
        {
            [global::Il2CppDummyDll.Token(Token = "0x60058C2")]
            [global::Il2CppDummyDll.Address(RVA = "0x7E2900", Offset = "0x7E1300", VA = "0x1807E2900", Slot = "9")]
            get;

            [global::Il2CppDummyDll.Token(Token = "0x60058C3")]
            [global::Il2CppDummyDll.Address(RVA = "0x7E2910", Offset = "0x7E1310", VA = "0x1807E2910", Slot = "10")]
            set;
        }

        /// <summary>
        /// Has CreateProperty but no [field: SerializeField], so Unity's serializer skips its
        /// backing field. After deserialization the timer is 0, while IdxInGraph and DefinitionUID
        /// keep their stored values.
        /// </summary>
        [global::Il2CppDummyDll.Token(Token = "0x17000CE2")]
        [Unity.Properties.CreateProperty]
        public float UpdateTimer
        {
            [global::Il2CppDummyDll.Token(Token = "0x60058C4")]
            [global::Il2CppDummyDll.Address(RVA = "0x7D5030", Offset = "0x7D3A30", VA = "0x1807D5030", Slot = "13")]
            get;

            [global::Il2CppDummyDll.Token(Token = "0x60058C5")]
            [global::Il2CppDummyDll.Address(RVA = "0x7D5040", Offset = "0x7D3A40", VA = "0x1807D5040", Slot = "14")]
            set;
        }

        /// <summary>
        /// Serialized and exposed in the same way as IdxInGraph.
        /// </summary>
        [global::Il2CppDummyDll.Token(Token = "0x17000CE3")]
        [Unity.Properties.CreateProperty]
        [field: UnityEngine.SerializeField]
        public int DefinitionUID
        {
            [global::Il2CppDummyDll.Token(Token = "0x60058C6")]
            [global::Il2CppDummyDll.Address(RVA = "0x7E2F30", Offset = "0x7E1930", VA = "0x1807E2F30", Slot = "11")]
            get;

            [global::Il2CppDummyDll.Token(Token = "0x60058C7")]
            [global::Il2CppDummyDll.Address(RVA = "0x7E2F40", Offset = "0x7E1940", VA = "0x1807E2F40", Slot = "12")]
            set;
        }

        /// <summary>
        /// Carries neither SerializeField nor CreateProperty, so Unity does not save it and
        /// Unity.Properties visitors do not see it; it exists only in the live buffer.
        /// </summary>
        [global::Il2CppDummyDll.Token(Token = "0x17000CE4")]
        public bool Triggered
        {
            [global::Il2CppDummyDll.Token(Token = "0x60058C8")]
            [global::Il2CppDummyDll.Address(RVA = "0x7E2F50", Offset = "0x7E1950", VA = "0x1807E2F50", Slot = "4")]
            get;

            [global::Il2CppDummyDll.Token(Token = "0x60058C9")]
            [global::Il2CppDummyDll.Address(RVA = "0x7E2F60", Offset = "0x7E1960", VA = "0x1807E2F60", Slot = "5")]
            set;
        }

        /// <summary>
        /// Serialized but, unlike the two int ids, not marked CreateProperty, so Unity.Properties
        /// visitors do not see it.
        /// </summary>
        [global::Il2CppDummyDll.Token(Token = "0x17000CE5")]
        [field: UnityEngine.SerializeField]
        public BELLENO.Core.GOOSE.TransitionBlittable TransitionWhenTrue
        {
            [global::Il2CppDummyDll.Token(Token = "0x60058CA")]
            [global::Il2CppDummyDll.Address(RVA = "0x7E2F70", Offset = "0x7E1970", VA = "0x1807E2F70", Slot = "6")]
            get;

            [global::Il2CppDummyDll.Token(Token = "0x60058CB")]
            [global::Il2CppDummyDll.Address(RVA = "0x7E2F90", Offset = "0x7E1990", VA = "0x1807E2F90", Slot = "7")]
            set;
        }
    }

    /// <summary>
    /// Runs the "brush created" tasks. It has the same shape as the cancel system; its definition
    /// is TaskGameEvent_LandscapeBrushCreated.
    /// </summary>
    [global::Il2CppDummyDll.Token(Token = "0x200138E")]
    public class ESExecuteTaskGameEvent_LandscapeBrushCreated : ESExecuteTaskGameEvent_Base<EDBTaskGameEvent_LandscapeBrushCreated, TaskGameEvent_LandscapeBrushCreated>
    {
        /// <summary>
        /// Has the same override set as the cancel system, but its handler takes CreateBrush
        /// instead of Cancel, so the two systems react to different landscaping events.
        /// </summary>
        [global::Il2CppDummyDll.Token(Token = "0x60058CC")]
        [global::Il2CppDummyDll.Address(RVA = "0x15D1FE0", Offset = "0x15D09E0", VA = "0x1815D1FE0", Slot = "18")]
        protected override void UpdateAll() { }

        /// <summary>
        /// Paired with UnregisterEvents, which receives the same GameEvents type; a change to what
        /// is hooked up here needs the matching change there.
        /// </summary>
        [global::Il2CppDummyDll.Token(Token = "0x60058CD")]
        [global::Il2CppDummyDll.Address(RVA = "0x15D22C0", Offset = "0x15D0CC0", VA = "0x1815D22C0", Slot = "19")]
        protected override void RegisterEvents(BELLENO.Core.GameEvents gameEvents) { }

        [global::Il2CppDummyDll.Token(Token = "0x60058CE")]
        [global::Il2CppDummyDll.Address(RVA = "0x15D23E0", Offset = "0x15D0DE0", VA = "0x1815D23E0", Slot = "20")]
        protected override void UnregisterEvents(BELLENO.Core.GameEvents gameEvents) { }

        /// <summary>
        /// Private and not an override, so it is reachable only from inside this class, such as
        /// through a subscription made in RegisterEvents.
        /// </summary>
        [global::Il2CppDummyDll.Token(Token = "0x60058CF")]
        [global::Il2CppDummyDll.Address(RVA = "0x15D2500", Offset = "0x15D0F00", VA = "0x1815D2500")]
        void OnLandscapeBrushCreated(JALTETOR.BuildEvents.Build.Landscaping.CreateBrush e) { }
    }
}
