using Il2CppDummyDll;
using UnityEngine;

namespace JALTETOR
{
	// Token: 0x02000D2E RID: 3374
	[Token(Token = "0x2000D2E")]
	public enum CursorModel
	{
		// Token: 0x04003772 RID: 14194
		[Token(Token = "0x4003772")]
		Default,
		// Token: 0x04003773 RID: 14195
		[Token(Token = "0x4003773")]
		RoomBuildAdd,
		// Token: 0x04003774 RID: 14196
		[Token(Token = "0x4003774")]
		RoomBuildSub,
		// Token: 0x04003775 RID: 14197
		[Token(Token = "0x4003775")]
		RoomBuildAddInvalid,
		// Token: 0x04003776 RID: 14198
		[Token(Token = "0x4003776")]
		RoomBuildSubInvalid,
		// Token: 0x04003777 RID: 14199
		[Token(Token = "0x4003777")]
		RoomBuildRemoveTile,
		// Token: 0x04003778 RID: 14200
		[Token(Token = "0x4003778")]
		PlotBuildSubtract,
		// Token: 0x04003779 RID: 14201
		[Token(Token = "0x4003779")]
		PlotBuildAddDefault,
		// Token: 0x0400377A RID: 14202
		[Token(Token = "0x400377A")]
		PlotBuildAddUnbuildable,
		// Token: 0x0400377B RID: 14203
		[Token(Token = "0x400377B")]
		PlotBuildAddNoNavigation,
		// Token: 0x0400377C RID: 14204
		[Token(Token = "0x400377C")]
		Max
	}
}
