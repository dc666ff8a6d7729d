/*
 * Authoring class for EDBTaskGetInteractionInfo. It holds four managed references that
 * CreateBlittable turns into the blittable element's slots. It also has a validation hook tied to
 * a graph and state.
 */
using UnityEngine;
using Unity.Entities;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
	[System.Serializable, Il2CppDummyDll.TokenAttribute(Token = "0x20003E6")]
	public class TaskGetInteractionInfoDefinition : TaskDefinition<EDBTaskGetInteractionInfo>
	{
		/// <summary>
		/// SerializeReference lets Unity store the actual subtype of this reference, and the field
		/// may hold null.
		/// </summary>
		[UnityEngine.SerializeReference, Il2CppDummyDll.TokenAttribute(Token = "0x4000F7C"), Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x78")]
		public DynamicEntity_Interaction StoreInteractionTo;

		[UnityEngine.SerializeReference, Il2CppDummyDll.TokenAttribute(Token = "0x4000F7D"), Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x80")]
		public DynamicEntity_Item StoreItemTo;

		[UnityEngine.SerializeReference, Il2CppDummyDll.TokenAttribute(Token = "0x4000F7E"), Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x88")]
		public DynamicEntity_Location StoreRoomTo;

		/// <summary>
		/// Feeds the element's StoreOptionalIndex field.
		/// </summary>
		[UnityEngine.SerializeReference, Il2CppDummyDll.TokenAttribute(Token = "0x4000F7F"), Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x90")]
		public DynamicInt StoreOptionalIndexTo;

		/// <summary>
		/// Receives the element by ref, so values written here land directly in the caller's
		/// element.
		/// </summary>
		[Il2CppDummyDll.AddressAttribute(RVA = "0x00CF3B30", Offset = "0xCF2530", VA = "0x180cf3b30", Slot = "30"), Il2CppDummyDll.TokenAttribute(Token = "0x6000C0B")]
		public override void CreateBlittable(ref EDBTaskGetInteractionInfo element, GraphDefinition graph)
		{
		}

		/// <summary>
		/// The withRuntimeLog flag is the caller's choice about logging during validation.
		/// </summary>
		[Il2CppDummyDll.AddressAttribute(RVA = "0x00CF3D90", Offset = "0xCF2790", VA = "0x180cf3d90", Slot = "9"), Il2CppDummyDll.TokenAttribute(Token = "0x6000C0C")]
		protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
		{
		}
	}
}
