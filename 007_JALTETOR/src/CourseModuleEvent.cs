using Il2CppDummyDll;
using System;
using BELLENO.Core.Serialisation;

namespace JALTETOR
{
	// Token: 0x020009EE RID: 2542
	[Token(Token = "0x20009EE")]
	[Serializable]
	public struct CourseModuleEvent
	{
		// Token: 0x04002782 RID: 10114
		[Token(Token = "0x4002782")]
		[FieldOffset(Offset = "0x0")]
		public float TimePercentage;

		// Token: 0x04002783 RID: 10115
		[Token(Token = "0x4002783")]
		[FieldOffset(Offset = "0x8")]
		public string Event;

		// Token: 0x04002784 RID: 10116
		[Token(Token = "0x4002784")]
		[FieldOffset(Offset = "0x10")]
		public bool OneShot;
	}
}
