/*
 * Defines the per-task data record for a task that works with an item slot and an interaction
 * slot. It also holds two transitions, named for the found and not-found cases. The record is a
 * dynamic-buffer element, so an entity can hold several such tasks.
 * TaskGetItemCharacterInteractingWith fills it through CreateBlittable.
 * ESExecuteTaskGetItemCharacterInteractingWith reads it, and its Start method receives one element
 * read-only together with a transition it may overwrite.
 */
using UnityEngine;
using Unity.Entities;
using Unity.Properties;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Entities;

namespace JALTETOR
{
    /// <summary>
    /// A value type stored in a buffer, so any edit must go back into the buffer slot to take
    /// effect.
    /// </summary>
    [System.Serializable, Il2CppDummyDll.TokenAttribute(Token = "0x20003E0")]
    public struct EDBTaskGetItemCharacterInteractingWith : ITaskComponent, IBufferElementData, BELLENO.Core.Entities.IComponentTimer
    {
        /// <summary>
        /// Destination entity slot, filled from the definition's StoreItem field.
        /// </summary>
        [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x0"), Il2CppDummyDll.TokenAttribute(Token = "0x4000F61")]
        public BELLENO.Core.GOOSE.EntityBlittable StoreItem;

        /// <summary>
        /// Source entity slot, filled from the definition's InteractionIn field.
        /// </summary>
        [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10"), Il2CppDummyDll.TokenAttribute(Token = "0x4000F62")]
        public BELLENO.Core.GOOSE.EntityBlittable InteractionIn;

        /// <summary>
        /// Transition named for the found outcome. Of the pair, it is the one the definition class
        /// does not expose as a field.
        /// </summary>
        [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20"), Il2CppDummyDll.TokenAttribute(Token = "0x4000F63")]
        public BELLENO.Core.GOOSE.TransitionBlittable TransitionFound;

        /// <summary>
        /// Transition named for the not-found outcome.
        /// </summary>
        [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x2C"), Il2CppDummyDll.TokenAttribute(Token = "0x4000F64")]
        public BELLENO.Core.GOOSE.TransitionBlittable TransitionNotFound;

        /// <summary>
        /// Serialized by Unity and exposed to Unity.Properties through its attributes.
        /// </summary>
        [CreateProperty, Il2CppDummyDll.TokenAttribute(Token = "0x1700012D")]
        [field: UnityEngine.SerializeField]
        public int DefinitionUID
        {
            [Il2CppDummyDll.AddressAttribute(RVA = "0x007E2AA0", Offset = "0x7E14A0", VA = "0x1807e2aa0", Slot = "7"), Il2CppDummyDll.TokenAttribute(Token = "0x6000BF1"), Il2CppDummyDll.AttributeAttribute(Name = "CompilerGeneratedAttribute", RVA = "0xAEF70", Offset = "0xAE570")]
            get;

            [Il2CppDummyDll.AddressAttribute(RVA = "0x007E2AB0", Offset = "0x7E14B0", VA = "0x1807e2ab0", Slot = "8"), Il2CppDummyDll.TokenAttribute(Token = "0x6000BF2"), Il2CppDummyDll.AttributeAttribute(Name = "CompilerGeneratedAttribute", RVA = "0xAEF70", Offset = "0xAE570")]
            set;
        }

        /// <summary>
        /// Constant false with no setter, so no instance can change it.
        /// </summary>
        [Il2CppDummyDll.TokenAttribute(Token = "0x1700012E")]
        public bool KeepRunningIfComplete
        {
            [Il2CppDummyDll.AddressAttribute(RVA = "0x00783550", Offset = "0x781F50", VA = "0x180783550", Slot = "4"), Il2CppDummyDll.TokenAttribute(Token = "0x6000BF3")]
            get { return false; }
        }

        /// <summary>
        /// Serialized the same way as DefinitionUID.
        /// </summary>
        [CreateProperty, Il2CppDummyDll.TokenAttribute(Token = "0x1700012F")]
        [field: UnityEngine.SerializeField]
        public int IdxInGraph
        {
            [Il2CppDummyDll.AddressAttribute(RVA = "0x007E2AC0", Offset = "0x7E14C0", VA = "0x1807e2ac0", Slot = "5"), Il2CppDummyDll.TokenAttribute(Token = "0x6000BF4"), Il2CppDummyDll.AttributeAttribute(Name = "CompilerGeneratedAttribute", RVA = "0xAEF70", Offset = "0xAE570")]
            get;

            [Il2CppDummyDll.AddressAttribute(RVA = "0x007E2AD0", Offset = "0x7E14D0", VA = "0x1807e2ad0", Slot = "6"), Il2CppDummyDll.TokenAttribute(Token = "0x6000BF5"), Il2CppDummyDll.AttributeAttribute(Name = "CompilerGeneratedAttribute", RVA = "0xAEF70", Offset = "0xAE570")]
            set;
        }

        /// <summary>
        /// Its backing field has no SerializeField, so unlike the two int properties it is left out
        /// of Unity serialization.
        /// </summary>
        [CreateProperty, Il2CppDummyDll.TokenAttribute(Token = "0x17000130")]
        public float UpdateTimer
        {
            [Il2CppDummyDll.AddressAttribute(RVA = "0x007E2AE0", Offset = "0x7E14E0", VA = "0x1807e2ae0", Slot = "9"), Il2CppDummyDll.TokenAttribute(Token = "0x6000BF6"), Il2CppDummyDll.AttributeAttribute(Name = "CompilerGeneratedAttribute", RVA = "0xAEF70", Offset = "0xAE570")]
            get;

            [Il2CppDummyDll.AddressAttribute(RVA = "0x007E2AF0", Offset = "0x7E14F0", VA = "0x1807e2af0", Slot = "10"), Il2CppDummyDll.TokenAttribute(Token = "0x6000BF7"), Il2CppDummyDll.AttributeAttribute(Name = "CompilerGeneratedAttribute", RVA = "0xAEF70", Offset = "0xAE570")]
            set;
        }
    }
}
