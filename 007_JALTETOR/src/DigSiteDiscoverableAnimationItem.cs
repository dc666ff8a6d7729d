using System;
using Il2CppDummyDll;
using BELLENO.Core.Serialisation;

namespace JALTETOR
{
	// Token: 0x02000A12 RID: 2578
	[Token(Token = "0x2000A12")]
	[Serializable]
	public class DigSiteDiscoverableAnimationItem
	{
		// Token: 0x04002869 RID: 10345
		[Token(Token = "0x4002869")]
		[FieldOffset(Offset = "0x10")]
		public float HeightAboveGround;

		// Token: 0x0400286A RID: 10346
		[Token(Token = "0x400286A")]
		[FieldOffset(Offset = "0x18")]
		public AnimationDefinition AnimDefinition;
	}
}
