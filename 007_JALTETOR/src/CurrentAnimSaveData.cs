using Il2CppDummyDll;
using System;

namespace JALTETOR
{
	// Token: 0x020008DE RID: 2270
	[Token(Token = "0x20008DE")]
	public struct CurrentAnimSaveData
	{
		// Token: 0x04002259 RID: 8793
		[Token(Token = "0x4002259")]
		[FieldOffset(Offset = "0x0")]
		public AnimTier Tier;

		// Token: 0x0400225A RID: 8794
		[Token(Token = "0x400225A")]
		[FieldOffset(Offset = "0x4")]
		public int DefinitionID;

		// Token: 0x0400225B RID: 8795
		[Token(Token = "0x400225B")]
		[FieldOffset(Offset = "0x8")]
		public float Random;
	}
}
