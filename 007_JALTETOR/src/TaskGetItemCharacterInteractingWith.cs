/*
 * Authoring class for EDBTaskGetItemCharacterInteractingWith. It holds item and interaction
 * references that CreateBlittable converts into the element's entity slots within a given graph.
 */
using UnityEngine;
using Unity.Entities;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
	[System.Serializable, Il2CppDummyDll.TokenAttribute(Token = "0x20003DF")]
	public class TaskGetItemCharacterInteractingWith : TaskDefinition<EDBTaskGetItemCharacterInteractingWith>
	{
		/// <summary>
		/// A SerializeReference field, so Unity keeps its concrete subtype, and the field may be
		/// null.
		/// </summary>
		[UnityEngine.SerializeReference, Il2CppDummyDll.TokenAttribute(Token = "0x4000F5F"), Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x78")]
		public DynamicEntity_Item StoreItem;

		[UnityEngine.SerializeReference, Il2CppDummyDll.TokenAttribute(Token = "0x4000F60"), Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x80")]
		public DynamicEntity_Interaction InteractionIn;

		/// <summary>
		/// Receives the element by ref, so writes go straight to the caller's copy.
		/// </summary>
		[Il2CppDummyDll.AddressAttribute(RVA = "0x00CF3F80", Offset = "0xCF2980", VA = "0x180cf3f80", Slot = "30"), Il2CppDummyDll.TokenAttribute(Token = "0x6000BEE")]
		public override void CreateBlittable(ref EDBTaskGetItemCharacterInteractingWith element, GraphDefinition graph)
		{
		}

		[Il2CppDummyDll.AddressAttribute(RVA = "0x00CF41B0", Offset = "0xCF2BB0", VA = "0x180cf41b0", Slot = "9"), Il2CppDummyDll.TokenAttribute(Token = "0x6000BEF")]
		protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
		{
		}
	}
}
