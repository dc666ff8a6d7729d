/*
 * Character component holding the arrival time, the character UID and the current activity entity.
 * It fills the IComponentTimer contract through UpdateTimer over a private backing field. A static
 * array holds the level's character entities apart from any one component.
 */
using Unity.Entities;

namespace JALTETOR
{
    [Il2CppDummyDll.Token(Token = "0x2000D82")]
    public struct ECCharacter : IComponentData, BELLENO.Core.Entities.IComponentTimer
	{
		[Il2CppDummyDll.Token(Token = "0x4003AEF")]
		[Il2CppDummyDll.FieldOffset(Offset = "0x0")]
		public float TimeOfArrival;

		public CharacterUID CharacterUID;

		[Il2CppDummyDll.Token(Token = "0x17000960")]
		public float UpdateTimer
		{
			[Il2CppDummyDll.Token(Token = "0x60040A9")]
			[Il2CppDummyDll.Address(RVA = "0x7D5030", Offset = "0x7D3A30", VA = "0x1807D5030", Slot = "4")]
			[Il2CppDummyDll.Attribute(Name = "CompilerGeneratedAttribute", RVA = "0xAEF70", Offset = "0xAE570")]
			get
			{
				return default;
			}

			[Il2CppDummyDll.Token(Token = "0x60040AA")]
			[Il2CppDummyDll.Address(RVA = "0x7D5040", Offset = "0x7D3A40", VA = "0x1807D5040", Slot = "5")]
			[Il2CppDummyDll.Attribute(Name = "CompilerGeneratedAttribute", RVA = "0xAEF70", Offset = "0xAE570")]
			set
			{
			}
		}

		[Il2CppDummyDll.Token(Token = "0x4003AF0")]
		[Il2CppDummyDll.FieldOffset(Offset = "0x4")]
		[Il2CppDummyDll.Attribute(Name = "CompilerGeneratedAttribute", RVA = "0xAEF70", Offset = "0xAE570")]
		private float updateTimer;

		[Il2CppDummyDll.Token(Token = "0x4003AF1")]
		[Il2CppDummyDll.FieldOffset(Offset = "0x8")]
		public Entity Activity;

		/// <summary>
		/// The character entities of the level.
		/// </summary>
		public static Entity[] Characters = System.Array.Empty<Entity>();
	}
}
