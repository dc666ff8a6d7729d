using Il2CppDummyDll;
using BELLENO.Core.Serialisation;

namespace JALTETOR
{
	// Token: 0x020017E5 RID: 6117
	[Token(Token = "0x20017E5")]
	public struct CourseSaveData
	{
		// Token: 0x04006131 RID: 24881
		[Token(Token = "0x4006131")]
		[FieldOffset(Offset = "0x0")]
		public int ID;

		// Token: 0x04006132 RID: 24882
		[Token(Token = "0x4006132")]
		[FieldOffset(Offset = "0x4")]
		public int CourseDefinitionAssetID;

		// Token: 0x04006133 RID: 24883
		[Token(Token = "0x4006133")]
		[FieldOffset(Offset = "0x8")]
		public int CurrentYear;

		// Token: 0x04006134 RID: 24884
		[Token(Token = "0x4006134")]
		[FieldOffset(Offset = "0xC")]
		public int TuitionFee;

		// Token: 0x04006135 RID: 24885
		[Token(Token = "0x4006135")]
		[FieldOffset(Offset = "0x10")]
		public int NumStudentsAtStartOfYear;

		// Token: 0x04006136 RID: 24886
		[Token(Token = "0x4006136")]
		[FieldOffset(Offset = "0x14")]
		public bool IsRunning;

		// Token: 0x04006137 RID: 24887
		[Token(Token = "0x4006137")]
		[FieldOffset(Offset = "0x18")]
		public int[] Students;
	}
}
