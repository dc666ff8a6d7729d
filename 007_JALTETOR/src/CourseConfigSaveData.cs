using Il2CppDummyDll;
using CalviZa;
using BELLENO.Core.Serialisation;

namespace JALTETOR
{
	// Token: 0x020017E6 RID: 6118
	[Token(Token = "0x20017E6")]
	public struct CourseConfigSaveData
	{
		// Token: 0x04006138 RID: 24888
		[Token(Token = "0x4006138")]
		[FieldOffset(Offset = "0x0")]
		public CourseConfig.EState State;

		// Token: 0x04006139 RID: 24889
		[Token(Token = "0x4006139")]
		[FieldOffset(Offset = "0x4")]
		public int CourseDefinitionAssetID;

		// Token: 0x0400613A RID: 24890
		[Token(Token = "0x400613A")]
		[FieldOffset(Offset = "0x8")]
		public float IntakePercentage;

		// Token: 0x0400613B RID: 24891
		[Token(Token = "0x400613B")]
		[FieldOffset(Offset = "0xC")]
		public int TuitionFee;

		// Token: 0x0400613C RID: 24892
		[Token(Token = "0x400613C")]
		[FieldOffset(Offset = "0x10")]
		public float BonusApplicants;

		// Token: 0x0400613D RID: 24893
		[Token(Token = "0x400613D")]
		[FieldOffset(Offset = "0x14")]
		public float MarketingApplicants;

		// Token: 0x0400613E RID: 24894
		[Token(Token = "0x400613E")]
		[FieldOffset(Offset = "0x18")]
		public bool Licenced;

		// Token: 0x0400613F RID: 24895
		[Token(Token = "0x400613F")]
		[FieldOffset(Offset = "0x19")]
		[LoadButDontSave]
		public bool LicenseIsAppliedFor;

		// Token: 0x04006140 RID: 24896
		[Token(Token = "0x4006140")]
		[FieldOffset(Offset = "0x1C")]
		public int LicenseAppliedForID;

		// Token: 0x04006141 RID: 24897
		[Token(Token = "0x4006141")]
		[FieldOffset(Offset = "0x20")]
		public int Level;

		// Token: 0x04006142 RID: 24898
		[Token(Token = "0x4006142")]
		[FieldOffset(Offset = "0x24")]
		public int DayStarted;

		// Token: 0x04006143 RID: 24899
		[Token(Token = "0x4006143")]
		[FieldOffset(Offset = "0x28")]
		public bool UpgradedForNextYear;

		// Token: 0x04006144 RID: 24900
		[Token(Token = "0x4006144")]
		[FieldOffset(Offset = "0x29")]
		public bool StartingNextYear;

		// Token: 0x04006145 RID: 24901
		[Token(Token = "0x4006145")]
		[FieldOffset(Offset = "0x2A")]
		public bool TuitionChangedForNextYear;

		// Token: 0x04006146 RID: 24902
		[Token(Token = "0x4006146")]
		[FieldOffset(Offset = "0x2B")]
		public bool IntakeChangedForNextYear;
	}
}
