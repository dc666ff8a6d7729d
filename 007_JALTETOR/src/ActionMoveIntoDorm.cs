/*
 * Defines a character action whose shown members all yield default values. The Type getter returns
 * default(ActionType), Save returns a SaveData with every field zero, Load gives back a default
 * Entity, and Create leaves both entities as they were. The nested SaveData struct carries a score
 * plus three integer IDs.
 */
using Il2CppDummyDll;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using UnityEngine;
using InAttribute = System.Runtime.InteropServices.InAttribute;

namespace JALTETOR
{
	[Token(Token = "0x2000147")]
	public class ActionMoveIntoDorm : ActionBase
	{
		/// <summary>
		/// Private, but SerializeField lets Unity serialize it, so the GraphDefinition can be set
		/// in the inspector.
		/// </summary>
		[Token(Token = "0x4000542")]
		[FieldOffset(Offset = "0x30")]
		[SerializeField]
		private GraphDefinition _graphMoveIn;

		[Token(Token = "0x17000042")]
		protected override ActionType Type
		{
			[Token(Token = "0x60003EF")]
			[Address(RVA = "0xC45B00", Offset = "0xC44500", VA = "0x180C45B00", Slot = "7")]
			get
			{
				// Gives default(ActionType) for every instance, whatever its state.
				return default(ActionType);
			}
		}

		/// <summary>
		/// The body is empty, so calling this records nothing for either entity.
		/// </summary>
		[Token(Token = "0x60003F0")]
		[Address(RVA = "0xD2F430", Offset = "0xD2DE30", VA = "0x180D2F430", Slot = "6")]
		public override void Create(Entity actionEntity, Entity characterEntity)
		{

		}

		[Token(Token = "0x60003F1")]
		[Address(RVA = "0xD2F5A0", Offset = "0xD2DFA0", VA = "0x180D2F5A0")]
		public static SaveData Save(Entity actionEntity)
		{
			// Ignores actionEntity: Score comes back as 0f and RoomID, ActivityID and
			// RecruitmentItemID as 0.
			return default(SaveData);
		}

		[Token(Token = "0x60003F2")]
		[Address(RVA = "0xD2F700", Offset = "0xD2E100", VA = "0x180D2F700")]
		public static void Load(Entity character, [In] ref SaveData saveData, CharacterActionLoadContext context, out Entity actionEntity)
		{
			// C# requires the out parameter to be assigned before returning; it is always
			// default(Entity), whatever character, saveData or context hold.
			actionEntity = default(Entity);
		}

		[Token(Token = "0x60003F3")]
		[Address(RVA = "0xD2A6F0", Offset = "0xD290F0", VA = "0x180D2A6F0")]
		public ActionMoveIntoDorm()
		{

		}

		/// <summary>
		/// Four 4-byte fields sit at offsets 0x0, 0x4, 0x8 and 0xC, giving 16 bytes of data.
		/// </summary>
		[Token(Token = "0x2000148")]
		public struct SaveData
		{
			[Token(Token = "0x4000543")]
			[FieldOffset(Offset = "0x0")]
			public float Score;

			[Token(Token = "0x4000544")]
			[FieldOffset(Offset = "0x4")]
			public int RoomID;

			[Token(Token = "0x4000545")]
			[FieldOffset(Offset = "0x8")]
			public int ActivityID;

			[Token(Token = "0x4000546")]
			[FieldOffset(Offset = "0xC")]
			public int RecruitmentItemID;
		}
	}
}
