using Il2CppDummyDll;
using BELLENO.Core.Serialisation;

namespace JALTETOR
{
	// Token: 0x0200082D RID: 2093
	[Token(Token = "0x200082D")]
	public struct DepartureMethodSaveData
	{
		// Token: 0x04001F8A RID: 8074
		[Token(Token = "0x4001F8A")]
		[FieldOffset(Offset = "0x0")]
		public int ItemID;

		// Token: 0x04001F8B RID: 8075
		[Token(Token = "0x4001F8B")]
		[FieldOffset(Offset = "0x4")]
		public bool IsDisabled;

		// Token: 0x04001F8C RID: 8076
		[Token(Token = "0x4001F8C")]
		[FieldOffset(Offset = "0x8")]
		public int[] Characters;

		// Token: 0x04001F8D RID: 8077
		[Token(Token = "0x4001F8D")]
		[FieldOffset(Offset = "0x10")]
		public int[] Departing;

		/// <summary>
		/// Index of the method's item entity in the saved entity table; 0 when it has none.
		/// </summary>
		public int ItemEntityIndex;

		public int DefinitionID;

		public LookupArray<CharacterInstance, DepartureCharacterSaveData>.KeyValue[] CharacterSaveData;
	}
}
