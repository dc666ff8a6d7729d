using Il2CppDummyDll;
using UnityEngine;

namespace JALTETOR
{
	// Token: 0x02000D2D RID: 3373
	[Token(Token = "0x2000D2D")]
	public enum CursorIcon
	{
		// Token: 0x04003761 RID: 14177
		[Token(Token = "0x4003761")]
		Default,
		// Token: 0x04003762 RID: 14178
		[Token(Token = "0x4003762")]
		Hover,
		// Token: 0x04003763 RID: 14179
		[Token(Token = "0x4003763")]
		Drag,
		// Token: 0x04003764 RID: 14180
		[Token(Token = "0x4003764")]
		AddRoom,
		// Token: 0x04003765 RID: 14181
		[Token(Token = "0x4003765")]
		SubRoom,
		// Token: 0x04003766 RID: 14182
		[Token(Token = "0x4003766")]
		MoveRoom,
		// Token: 0x04003767 RID: 14183
		[Token(Token = "0x4003767")]
		MovingRoom,
		// Token: 0x04003768 RID: 14184
		[Token(Token = "0x4003768")]
		MovingRoomInvalid,
		// Token: 0x04003769 RID: 14185
		[Token(Token = "0x4003769")]
		CameraPan,
		// Token: 0x0400376A RID: 14186
		[Token(Token = "0x400376A")]
		CameraRotate,
		// Token: 0x0400376B RID: 14187
		[Token(Token = "0x400376B")]
		CopyItem,
		// Token: 0x0400376C RID: 14188
		[Token(Token = "0x400376C")]
		RotateItem,
		// Token: 0x0400376D RID: 14189
		[Token(Token = "0x400376D")]
		DragExtend,
		// Token: 0x0400376E RID: 14190
		[Token(Token = "0x400376E")]
		Zoning,
		// Token: 0x0400376F RID: 14191
		[Token(Token = "0x400376F")]
		InputField,
		// Token: 0x04003770 RID: 14192
		[Token(Token = "0x4003770")]
		PlotHover
	}
}
