using Il2CppDummyDll;
using BELLENO.Core.Serialisation;

namespace JALTETOR
{
	// Token: 0x02000D8A RID: 3466
	[Token(Token = "0x2000D8A")]
	public enum CursorSelectableHitType
	{
		// Token: 0x04003B19 RID: 15129
		[Token(Token = "0x4003B19")]
		None,
		// Token: 0x04003B1A RID: 15130
		[Token(Token = "0x4003B1A")]
		Collidable,
		// Token: 0x04003B1B RID: 15131
		[Token(Token = "0x4003B1B")]
		FloorAreaFloor,
		// Token: 0x04003B1C RID: 15132
		[Token(Token = "0x4003B1C")]
		FloorAreaWall
	}
}
