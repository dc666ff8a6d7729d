/*
 * Defines the per-task data record for a task that fills four result slots named for an
 * interaction, an item, a room and an optional index. The record is stored as a dynamic-buffer
 * element, so one entity can hold several of these tasks side by side.
 * TaskGetInteractionInfoDefinition builds it through CreateBlittable, which takes the element by
 * ref. The record also carries the graph bookkeeping and the timer value that its task and timer
 * interfaces ask for.
 */
using UnityEngine;
using Unity.Entities;
using Unity.Properties;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Entities;

namespace JALTETOR
{
    /// <summary>
    /// A value type, so each buffer slot holds its own copy, and changes made to a local copy do
    /// not reach the buffer unless written back.
    /// </summary>
    [System.Serializable, Il2CppDummyDll.TokenAttribute(Token = "0x20003E5")]
    public struct EDBTaskGetInteractionInfo : ITaskComponent, IBufferElementData, BELLENO.Core.Entities.IComponentTimer
    {
        /// <summary>
        /// Destination slot for an interaction entity, matching StoreInteractionTo on the
        /// definition class.
        /// </summary>
        [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x0"), Il2CppDummyDll.TokenAttribute(Token = "0x4000F75")]
        public BELLENO.Core.GOOSE.EntityBlittable StoreInteractionTo;

        [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10"), Il2CppDummyDll.TokenAttribute(Token = "0x4000F76")]
        public BELLENO.Core.GOOSE.EntityBlittable StoreItemTo;

        [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20"), Il2CppDummyDll.TokenAttribute(Token = "0x4000F77")]
        public BELLENO.Core.GOOSE.EntityBlittable StoreRoomTo;

        /// <summary>
        /// Destination slot for an int, filled from the definition's DynamicInt field
        /// StoreOptionalIndexTo, which has a slightly different name.
        /// </summary>
        [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x30"), Il2CppDummyDll.TokenAttribute(Token = "0x4000F78")]
        public BELLENO.Core.GOOSE.IntBlittable StoreOptionalIndex;

        /// <summary>
        /// Marked SerializeField on the backing field so Unity serialization keeps the value, and
        /// CreateProperty so Unity.Properties can see it.
        /// </summary>
        [CreateProperty, Il2CppDummyDll.TokenAttribute(Token = "0x17000131")]
        [field: UnityEngine.SerializeField]
        public int DefinitionUID
        {
            [Il2CppDummyDll.AddressAttribute(RVA = "0x007E2AC0", Offset = "0x7E14C0", VA = "0x1807e2ac0", Slot = "7"), Il2CppDummyDll.TokenAttribute(Token = "0x6000C04"), Il2CppDummyDll.AttributeAttribute(Name = "CompilerGeneratedAttribute", RVA = "0xAEF70", Offset = "0xAE570")]
            get;

            [Il2CppDummyDll.AddressAttribute(RVA = "0x007E2AD0", Offset = "0x7E14D0", VA = "0x1807e2ad0", Slot = "8"), Il2CppDummyDll.TokenAttribute(Token = "0x6000C05"), Il2CppDummyDll.AttributeAttribute(Name = "CompilerGeneratedAttribute", RVA = "0xAEF70", Offset = "0xAE570")]
            set;
        }

        /// <summary>
        /// Has no setter and no backing field, so every instance reports false and nothing can
        /// switch it on per task.
        /// </summary>
        [Il2CppDummyDll.TokenAttribute(Token = "0x17000132")]
        public bool KeepRunningIfComplete
        {
            [Il2CppDummyDll.AddressAttribute(RVA = "0x00783550", Offset = "0x781F50", VA = "0x180783550", Slot = "4"), Il2CppDummyDll.TokenAttribute(Token = "0x6000C06")]
            get { return false; }
        }

        /// <summary>
        /// Serialized in the same way as DefinitionUID.
        /// </summary>
        [CreateProperty, Il2CppDummyDll.TokenAttribute(Token = "0x17000133")]
        [field: UnityEngine.SerializeField]
        public int IdxInGraph
        {
            [Il2CppDummyDll.AddressAttribute(RVA = "0x007E2B00", Offset = "0x7E1500", VA = "0x1807e2b00", Slot = "5"), Il2CppDummyDll.TokenAttribute(Token = "0x6000C07"), Il2CppDummyDll.AttributeAttribute(Name = "CompilerGeneratedAttribute", RVA = "0xAEF70", Offset = "0xAE570")]
            get;

            [Il2CppDummyDll.AddressAttribute(RVA = "0x007E2B10", Offset = "0x7E1510", VA = "0x1807e2b10", Slot = "6"), Il2CppDummyDll.TokenAttribute(Token = "0x6000C08"), Il2CppDummyDll.AttributeAttribute(Name = "CompilerGeneratedAttribute", RVA = "0xAEF70", Offset = "0xAE570")]
            set;
        }

        /// <summary>
        /// Unlike the two int properties, its backing field has no SerializeField, so Unity
        /// serialization skips it and it does not persist with the record.
        /// </summary>
        [CreateProperty, Il2CppDummyDll.TokenAttribute(Token = "0x17000134")]
        public float UpdateTimer
        {
            [Il2CppDummyDll.AddressAttribute(RVA = "0x007E30D0", Offset = "0x7E1AD0", VA = "0x1807e30d0", Slot = "9"), Il2CppDummyDll.TokenAttribute(Token = "0x6000C09"), Il2CppDummyDll.AttributeAttribute(Name = "CompilerGeneratedAttribute", RVA = "0xAEF70", Offset = "0xAE570")]
            get;

            [Il2CppDummyDll.AddressAttribute(RVA = "0x007E30E0", Offset = "0x7E1AE0", VA = "0x1807e30e0", Slot = "10"), Il2CppDummyDll.TokenAttribute(Token = "0x6000C0A"), Il2CppDummyDll.AttributeAttribute(Name = "CompilerGeneratedAttribute", RVA = "0xAEF70", Offset = "0xAE570")]
            set;
        }
    }
}
