using System;
using Il2CppDummyDll;
using BELLENO.Core.Serialisation;

namespace JALTETOR
{
	// Token: 0x020009E0 RID: 2528
	[Token(Token = "0x20009E0")]
	[Serializable]
	public partial class CourseLevel
	{
		// Token: 0x04002707 RID: 9991
		[Token(Token = "0x4002707")]
		[FieldOffset(Offset = "0x10")]
		public float PointsCost;

		// Token: 0x04002708 RID: 9992
		[Token(Token = "0x4002708")]
		[FieldOffset(Offset = "0x14")]
		public float ApplicantsBoost;

		// Token: 0x04002709 RID: 9993
		[Token(Token = "0x4002709")]
		[FieldOffset(Offset = "0x18")]
		public float LearningRatePercentBoost;

		// Token: 0x0400270A RID: 9994
		[Token(Token = "0x400270A")]
		[FieldOffset(Offset = "0x1C")]
		public int HiringTeacherSkillLevelMax;

		// Token: 0x0400270B RID: 9995
		[Token(Token = "0x400270B")]
		[FieldOffset(Offset = "0x20")]
		public int TrainingTeacherSkillLevelMax;
	}
}
