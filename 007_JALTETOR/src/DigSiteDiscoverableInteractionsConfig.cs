using System;
using Il2CppDummyDll;
using BELLENO.Core.Serialisation;

namespace JALTETOR
{
	// Token: 0x02000A13 RID: 2579
	[Token(Token = "0x2000A13")]
	[Serializable]
	public class DigSiteDiscoverableInteractionsConfig
	{
		// Token: 0x0400286B RID: 10347
		[Token(Token = "0x400286B")]
		[FieldOffset(Offset = "0x10")]
		public InteractionDefinition DefaultInteraction;

		// Token: 0x0400286C RID: 10348
		[Token(Token = "0x400286C")]
		[FieldOffset(Offset = "0x18")]
		public float DisableOverlapsRadius;

		// Token: 0x0400286D RID: 10349
		[Token(Token = "0x400286D")]
		[FieldOffset(Offset = "0x1C")]
		public float MaxDistanceFromNavMesh;

		// Token: 0x0400286E RID: 10350
		[Token(Token = "0x400286E")]
		[FieldOffset(Offset = "0x20")]
		public DigSiteDiscoverableAnimationItem[] AnimationItems;
	}
}
