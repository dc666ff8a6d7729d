/*
 * Defines two graph tasks: removing a status effect from a character, and stopping audio tagged
 * with an emitter hash. Each task pairs a serializable authoring class derived from
 * TaskDefinition<T> with a blittable buffer-element struct T. CreateBlittable fills that struct
 * from the authoring fields, with the owning GraphDefinition passed alongside.
 * ValidateDataInternal receives the graph, the state and a flag for runtime logging. The
 * status-effect task also has a system derived from ESExecuteTask<T> that holds an entity query
 * and a profiler marker, and declares UpdateAll, a static Start and a static CreateQuery.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Profiling;
using Unity.Properties;

namespace JALTETOR
{
    /// <summary>
    /// Remove a status effect effect from a character.
    /// </summary>
    [Serializable]
    [Il2CppDummyDll.Token(Token = "0x200065B")]
    public struct EDBTaskStatusEffectRemove : BELLENO.Core.GOOSE.ITaskComponent, Unity.Entities.IBufferElementData, BELLENO.Core.Entities.IComponentTimer
    {
        // Fields
        [Il2CppDummyDll.Token(Token = "0x40018FD")]
        [Il2CppDummyDll.FieldOffset(Offset = "0x0")]
        public BELLENO.Core.GOOSE.EntityBlittable Target;

        /// <summary>
        /// Backing field for DefinitionUID. SerializeField makes Unity persist it even though it is
        /// private, so the value survives serialization of the struct.
        /// </summary>
        [Il2CppDummyDll.Token(Token = "0x40018FE")]
        [Il2CppDummyDll.FieldOffset(Offset = "0x10")]
        [UnityEngine.SerializeField]
        [CompilerGenerated]
        [Il2CppDummyDll.Attribute(Name = "CompilerGeneratedAttribute", RVA = "0xAEF70", Offset = "0xAE570")]
        private int definitionUID;

        /// <summary>
        /// Backing field for IdxInGraph. Like definitionUID, it is marked SerializeField so that
        /// Unity persists it.
        /// </summary>
        [Il2CppDummyDll.Token(Token = "0x40018FF")]
        [Il2CppDummyDll.FieldOffset(Offset = "0x14")]
        [UnityEngine.SerializeField]
        [CompilerGenerated]
        [Il2CppDummyDll.Attribute(Name = "CompilerGeneratedAttribute", RVA = "0xAEF70", Offset = "0xAE570")]
        private int idxInGraph;

        /// <summary>
        /// Backing field for UpdateTimer, which the struct exposes for IComponentTimer. Unlike the
        /// two int fields, it has no SerializeField, so Unity serialization skips it because it is
        /// private.
        /// </summary>
        [Il2CppDummyDll.Token(Token = "0x4001900")]
        [Il2CppDummyDll.FieldOffset(Offset = "0x18")]
        [CompilerGenerated]
        [Il2CppDummyDll.Attribute(Name = "CompilerGeneratedAttribute", RVA = "0xAEF70", Offset = "0xAE570")]
        private float updateTimer;

        // Properties
        [Il2CppDummyDll.Token(Token = "0x170002AC")]
        [CreateProperty]
        public int DefinitionUID { [Il2CppDummyDll.Token(Token = "0x60014C9")]
            [Il2CppDummyDll.Address(RVA = "0x7DF770", Offset = "0x7DE170", VA = "0x1807DF770", Slot = "7")]
            [CompilerGenerated]
            [Il2CppDummyDll.Attribute(Name = "CompilerGeneratedAttribute", RVA = "0xAEF70", Offset = "0xAE570")]
            get
            {
                return default(int);
            }
            // The setter is part of the read/write property that ITaskComponent code uses through
            // the struct, so callers holding the element by value must write it back to the buffer
            // to keep a change.
            [Il2CppDummyDll.Token(Token = "0x60014CA")]
            [Il2CppDummyDll.Address(RVA = "0x7E2A50", Offset = "0x7E1450", VA = "0x1807E2A50", Slot = "8")]
            [CompilerGenerated]
            [Il2CppDummyDll.Attribute(Name = "CompilerGeneratedAttribute", RVA = "0xAEF70", Offset = "0xAE570")]
            set
            {
            }
        }

        /// <summary>
        /// Get-only and not marked CreateProperty, so Unity.Properties visitors do not see it,
        /// unlike the three serialized-state properties.
        /// </summary>
        [Il2CppDummyDll.Token(Token = "0x170002AD")]
        public bool KeepRunningIfComplete {
            [Il2CppDummyDll.Token(Token = "0x60014CB")]
            [Il2CppDummyDll.Address(RVA = "0x783550", Offset = "0x781F50", VA = "0x180783550", Slot = "4")]
            get
            {
                return default(bool);
            }
        }

        /// <summary>
        /// IdxInGraph and DefinitionUID carry CreateProperty, so property bags generated by
        /// Unity.Properties include them and tools that visit the element can read and set them.
        /// </summary>
        [Il2CppDummyDll.Token(Token = "0x170002AE")]
        [CreateProperty]
        public int IdxInGraph { [Il2CppDummyDll.Token(Token = "0x60014CC")]
            [Il2CppDummyDll.Address(RVA = "0x7E29F0", Offset = "0x7E13F0", VA = "0x1807E29F0", Slot = "5")]
            [CompilerGenerated]
            [Il2CppDummyDll.Attribute(Name = "CompilerGeneratedAttribute", RVA = "0xAEF70", Offset = "0xAE570")]
            get
            {
                return default(int);
            }
            [Il2CppDummyDll.Token(Token = "0x60014CD")]
            [Il2CppDummyDll.Address(RVA = "0x7E2A00", Offset = "0x7E1400", VA = "0x1807E2A00", Slot = "6")]
            [CompilerGenerated]
            [Il2CppDummyDll.Attribute(Name = "CompilerGeneratedAttribute", RVA = "0xAEF70", Offset = "0xAE570")]
            set
            {
            }
        }

        /// <summary>
        /// Exposes updateTimer through IComponentTimer. Like the other CreateProperty members, it
        /// reaches the private backing field without reflection.
        /// </summary>
        [Il2CppDummyDll.Token(Token = "0x170002AF")]
        [CreateProperty]
        public float UpdateTimer { [Il2CppDummyDll.Token(Token = "0x60014CE")]
            [Il2CppDummyDll.Address(RVA = "0x7E2A60", Offset = "0x7E1460", VA = "0x1807E2A60", Slot = "9")]
            [CompilerGenerated]
            [Il2CppDummyDll.Attribute(Name = "CompilerGeneratedAttribute", RVA = "0xAEF70", Offset = "0xAE570")]
            get
            {
                return default(float);
            }
            [Il2CppDummyDll.Token(Token = "0x60014CF")]
            [Il2CppDummyDll.Address(RVA = "0x7E2A70", Offset = "0x7E1470", VA = "0x1807E2A70", Slot = "10")]
            [CompilerGenerated]
            [Il2CppDummyDll.Attribute(Name = "CompilerGeneratedAttribute", RVA = "0xAEF70", Offset = "0xAE570")]
            set
            {
            }
        }
    }

    /// <summary>
    /// Remove a status effect from a target character.
    /// </summary>
    [Serializable]
    [Il2CppDummyDll.Token(Token = "0x200065C")]
    public class TaskStatusEffectRemove : BELLENO.Core.GOOSE.TaskDefinition<EDBTaskStatusEffectRemove>
    {
        // Fields
        [Il2CppDummyDll.Token(Token = "0x4001901")]
        [Il2CppDummyDll.FieldOffset(Offset = "0x50")]
        [UnityEngine.SerializeReference]
        public BELLENO.Core.GOOSE.DynamicEntity_Character Target;

        /// <summary>
        /// Plain public int, so Unity serializes it by value. The matching element struct has only
        /// Target and no field of its own for this ID.
        /// </summary>
        [Il2CppDummyDll.Token(Token = "0x4001902")]
        [Il2CppDummyDll.FieldOffset(Offset = "0x58")]
        public int StatusEffectID;

        /// <summary>
        /// Overrides the conversion from this authoring object into the runtime element. The
        /// element is passed by ref, so the override writes directly into the caller's buffer slot
        /// instead of returning a copy. The graph is passed for any lookups against the owning
        /// graph definition.
        /// </summary>
        [Il2CppDummyDll.Token(Token = "0x60014D0")]
        [Il2CppDummyDll.Address(RVA = "0xD08900", Offset = "0xD07300", VA = "0x180D08900", Slot = "30")]
        public override void CreateBlittable(ref EDBTaskStatusEffectRemove element, BELLENO.Core.GOOSE.GraphDefinition graph)
        {
        }

        /// <summary>
        /// Protected override hook run with the graph, the state that contains this task, and a
        /// flag choosing whether problems also go to the runtime log.
        /// </summary>
        [Il2CppDummyDll.Token(Token = "0x60014D1")]
        [Il2CppDummyDll.Address(RVA = "0xD089F0", Offset = "0xD073F0", VA = "0x180D089F0", Slot = "9")]
        protected override void ValidateDataInternal(BELLENO.Core.GOOSE.GraphDefinition context, BELLENO.Core.GOOSE.StateDefinition state, bool withRuntimeLog)
        {
        }
    }

    /// <summary>
    /// UpdateAfterAttribute orders this system after another system in the same world's update, so
    /// its per-frame work sees that system's results for the frame.
    /// </summary>
    [Il2CppDummyDll.Token(Token = "0x200065D")]
    [Il2CppDummyDll.Attribute(Name = "UpdateAfterAttribute", RVA = "0x106010", Offset = "0x105610")]
    public class ESExecuteTaskStatusEffectRemove : BELLENO.Core.GOOSE.ESExecuteTask<EDBTaskStatusEffectRemove>, BELLENO.Core.ISystemPauseWithGame
    {
        /// <summary>
        /// Holds an EntityQuery. Its type matches the value CreateQuery returns, and the query
        /// selects which entities the system processes.
        /// </summary>
        [Il2CppDummyDll.Token(Token = "0x4001903")]
        [Il2CppDummyDll.FieldOffset(Offset = "0x20")]
        private EntityQuery query;

        /// <summary>
        /// Unity ProfilerMarker used to wrap a named profiling sample around the system's work, so
        /// its cost shows separately in the Unity profiler.
        /// </summary>
        [Il2CppDummyDll.Token(Token = "0x4001904")]
        [Il2CppDummyDll.FieldOffset(Offset = "0x30")]
        private ProfilerMarker profilerMarker;

        /// <summary>
        /// Protected override of the base ESExecuteTask update entry point, called each time the
        /// system updates.
        /// </summary>
        [Il2CppDummyDll.Token(Token = "0x60014D3")]
        [Il2CppDummyDll.Address(RVA = "0x177B420", Offset = "0x1779E20", VA = "0x18177B420", Slot = "18")]
        protected override void UpdateAll()
        {
        }

        /// <summary>
        /// Static and private, so it depends only on its arguments. ecGraph and task come in as
        /// readonly references ([In] ref), which avoids copying and forbids writes. control is a
        /// plain ref, so it is the one argument Start can change, along with entity state reached
        /// through graphEntity. campusState is passed by value.
        /// </summary>
        [Il2CppDummyDll.Token(Token = "0x60014D4")]
        [Il2CppDummyDll.Address(RVA = "0x177B890", Offset = "0x177A290", VA = "0x18177B890")]
        private static void Start(Entity graphEntity, [In] ref ECGraph ecGraph, [In] ref EDBTaskStatusEffectRemove task, ref EDBControlTask control, CampusState campusState)
        {
        }

        /// <summary>
        /// Public and static, so query construction can run before or outside an instance. The
        /// supplied ComponentSystemBase is the system the query is built against.
        /// </summary>
        [Il2CppDummyDll.Token(Token = "0x60014D7")]
        [Il2CppDummyDll.Address(RVA = "0x177BD60", Offset = "0x177A760", VA = "0x18177BD60")]
        public static EntityQuery CreateQuery(ComponentSystemBase componentSystem)
        {
            return default(EntityQuery);
        }
    }

    /// <summary>
    /// Stop any audio on the Core Music Mixer group tagged with a given emitter Hash.
    /// </summary>
    [Serializable]
    [Il2CppDummyDll.Token(Token = "0x2000662")]
    public struct EDBTaskStopAudioCore : BELLENO.Core.GOOSE.ITaskComponent, Unity.Entities.IBufferElementData, BELLENO.Core.Entities.IComponentTimer
    {
        // Fields
        [Il2CppDummyDll.Token(Token = "0x4001912")]
        [Il2CppDummyDll.FieldOffset(Offset = "0x0")]
        public BELLENO.Core.GOOSE.IntBlittable EmitterHash;

        /// <summary>
        /// A plain bool that pairs with the StaticBool UsePitchFade on TaskStopAudioCoreDefinition.
        /// A static authoring value reduces to a fixed flag in the element, while the dynamic
        /// EmitterHash becomes an IntBlittable.
        /// </summary>
        [Il2CppDummyDll.Token(Token = "0x4001913")]
        [Il2CppDummyDll.FieldOffset(Offset = "0xC")]
        public bool UsePitchFade;

        /// <summary>
        /// Serialized backing field for DefinitionUID. It follows the same layout and rules as the
        /// status-effect element, so both task elements share the ITaskComponent bookkeeping
        /// fields.
        /// </summary>
        [Il2CppDummyDll.Token(Token = "0x4001914")]
        [Il2CppDummyDll.FieldOffset(Offset = "0x10")]
        [UnityEngine.SerializeField]
        [CompilerGenerated]
        [Il2CppDummyDll.Attribute(Name = "CompilerGeneratedAttribute", RVA = "0xAEF70", Offset = "0xAE570")]
        private int definitionUID;

        /// <summary>
        /// Serialized backing field for IdxInGraph, with the same role as in
        /// EDBTaskStatusEffectRemove.
        /// </summary>
        [Il2CppDummyDll.Token(Token = "0x4001915")]
        [Il2CppDummyDll.FieldOffset(Offset = "0x14")]
        [UnityEngine.SerializeField]
        [CompilerGenerated]
        [Il2CppDummyDll.Attribute(Name = "CompilerGeneratedAttribute", RVA = "0xAEF70", Offset = "0xAE570")]
        private int idxInGraph;

        /// <summary>
        /// Timer backing field for IComponentTimer. It has no SerializeField, so Unity
        /// serialization does not store it.
        /// </summary>
        [Il2CppDummyDll.Token(Token = "0x4001916")]
        [Il2CppDummyDll.FieldOffset(Offset = "0x18")]
        [CompilerGenerated]
        [Il2CppDummyDll.Attribute(Name = "CompilerGeneratedAttribute", RVA = "0xAEF70", Offset = "0xAE570")]
        private float updateTimer;

        // Properties
        [Il2CppDummyDll.Token(Token = "0x170002B0")]
        [CreateProperty]
        public int DefinitionUID { [Il2CppDummyDll.Token(Token = "0x60014E1")]
            [Il2CppDummyDll.Address(RVA = "0x7DF770", Offset = "0x7DE170", VA = "0x1807DF770", Slot = "7")]
            [CompilerGenerated]
            [Il2CppDummyDll.Attribute(Name = "CompilerGeneratedAttribute", RVA = "0xAEF70", Offset = "0xAE570")]
            get
            {
                return default(int);
            }
            // The write side of DefinitionUID. Because this is a struct in a dynamic buffer, a
            // change only takes effect if the element is written back to the buffer.
            [Il2CppDummyDll.Token(Token = "0x60014E2")]
            [Il2CppDummyDll.Address(RVA = "0x7E2A50", Offset = "0x7E1450", VA = "0x1807E2A50", Slot = "8")]
            [CompilerGenerated]
            [Il2CppDummyDll.Attribute(Name = "CompilerGeneratedAttribute", RVA = "0xAEF70", Offset = "0xAE570")]
            set
            {
            }
        }

        /// <summary>
        /// Get-only member that ITaskComponent requires. It has no CreateProperty, so
        /// Unity.Properties visitors do not include it.
        /// </summary>
        [Il2CppDummyDll.Token(Token = "0x170002B1")]
        public bool KeepRunningIfComplete {
            [Il2CppDummyDll.Token(Token = "0x60014E3")]
            [Il2CppDummyDll.Address(RVA = "0x783550", Offset = "0x781F50", VA = "0x180783550", Slot = "4")]
            get
            {
                return default(bool);
            }
        }

        /// <summary>
        /// Exposed to Unity.Properties through CreateProperty, like DefinitionUID and UpdateTimer.
        /// </summary>
        [Il2CppDummyDll.Token(Token = "0x170002B2")]
        [CreateProperty]
        public int IdxInGraph { [Il2CppDummyDll.Token(Token = "0x60014E4")]
            [Il2CppDummyDll.Address(RVA = "0x7E29F0", Offset = "0x7E13F0", VA = "0x1807E29F0", Slot = "5")]
            [CompilerGenerated]
            [Il2CppDummyDll.Attribute(Name = "CompilerGeneratedAttribute", RVA = "0xAEF70", Offset = "0xAE570")]
            get
            {
                return default(int);
            }
            [Il2CppDummyDll.Token(Token = "0x60014E5")]
            [Il2CppDummyDll.Address(RVA = "0x7E2A00", Offset = "0x7E1400", VA = "0x1807E2A00", Slot = "6")]
            [CompilerGenerated]
            [Il2CppDummyDll.Attribute(Name = "CompilerGeneratedAttribute", RVA = "0xAEF70", Offset = "0xAE570")]
            set
            {
            }
        }

        /// <summary>
        /// The float exposed for IComponentTimer, also visible to Unity.Properties through
        /// CreateProperty.
        /// </summary>
        [Il2CppDummyDll.Token(Token = "0x170002B3")]
        [CreateProperty]
        public float UpdateTimer { [Il2CppDummyDll.Token(Token = "0x60014E6")]
            [Il2CppDummyDll.Address(RVA = "0x7E2A60", Offset = "0x7E1460", VA = "0x1807E2A60", Slot = "9")]
            [CompilerGenerated]
            [Il2CppDummyDll.Attribute(Name = "CompilerGeneratedAttribute", RVA = "0xAEF70", Offset = "0xAE570")]
            get
            {
                return default(float);
            }
            [Il2CppDummyDll.Token(Token = "0x60014E7")]
            [Il2CppDummyDll.Address(RVA = "0x7E2A70", Offset = "0x7E1470", VA = "0x1807E2A70", Slot = "10")]
            [CompilerGenerated]
            [Il2CppDummyDll.Attribute(Name = "CompilerGeneratedAttribute", RVA = "0xAEF70", Offset = "0xAE570")]
            set
            {
            }
        }
    }

    /// <summary>
    /// Stop any audio on the Core Music Mixer group tagged with a given emitter Hash.
    /// </summary>
    [Serializable]
    [Il2CppDummyDll.Token(Token = "0x2000663")]
    public class TaskStopAudioCoreDefinition : BELLENO.Core.GOOSE.TaskDefinition<EDBTaskStopAudioCore>
    {
        // Fields
        [Il2CppDummyDll.Token(Token = "0x4001917")]
        [Il2CppDummyDll.FieldOffset(Offset = "0x50")]
        [UnityEngine.SerializeReference]
        public BELLENO.Core.GOOSE.DynamicEntity Target;

        /// <summary>
        /// SerializeReference stores the instance by reference, so Unity can keep any concrete
        /// subclass of DynamicInt assigned here. The element holds only the converted IntBlittable.
        /// </summary>
        [Il2CppDummyDll.Token(Token = "0x4001918")]
        [Il2CppDummyDll.FieldOffset(Offset = "0x58")]
        [UnityEngine.SerializeReference]
        public BELLENO.Core.GOOSE.DynamicInt EmitterHash;

        /// <summary>
        /// A static authoring flag. EDBTaskStopAudioCore has no matching field, so this value has
        /// no slot of its own in the runtime element.
        /// </summary>
        [Il2CppDummyDll.Token(Token = "0x4001919")]
        [Il2CppDummyDll.FieldOffset(Offset = "0x60")]
        [UnityEngine.SerializeReference]
        public BELLENO.Core.GOOSE.StaticBool AffectMusicVolume;

        /// <summary>
        /// A static authoring flag whose counterpart is the plain bool UsePitchFade in the element.
        /// </summary>
        [Il2CppDummyDll.Token(Token = "0x400191A")]
        [Il2CppDummyDll.FieldOffset(Offset = "0x68")]
        [UnityEngine.SerializeReference]
        public BELLENO.Core.GOOSE.StaticBool UsePitchFade;

        /// <summary>
        /// Fills the ref element from this definition's fields. Only EmitterHash and UsePitchFade
        /// have matching element fields, while Target and AffectMusicVolume have none.
        /// </summary>
        [Il2CppDummyDll.Token(Token = "0x60014E8")]
        [Il2CppDummyDll.Address(RVA = "0xD08AE0", Offset = "0xD074E0", VA = "0x180D08AE0", Slot = "30")]
        public override void CreateBlittable(ref EDBTaskStopAudioCore element, BELLENO.Core.GOOSE.GraphDefinition graph)
        {
        }

        /// <summary>
        /// Same validation hook as the status-effect definition: it receives the graph, the
        /// containing state, and a flag for runtime logging.
        /// </summary>
        [Il2CppDummyDll.Token(Token = "0x60014E9")]
        [Il2CppDummyDll.Address(RVA = "0xD08B60", Offset = "0xD07560", VA = "0x180D08B60", Slot = "9")]
        protected override void ValidateDataInternal(BELLENO.Core.GOOSE.GraphDefinition context, BELLENO.Core.GOOSE.StateDefinition state, bool withRuntimeLog)
        {
        }
    }
}
