using Il2CppDummyDll;
using System.Collections.Generic;
using JALTETOR;
using BELLENO.Core.Serialisation;

namespace JALTETOR
{
	// Token: 0x020017F1 RID: 6129
	[Token(Token = "0x20017F1")]
	public struct CourseUniversityRatingSaveData
	{
		// Token: 0x04006183 RID: 24963
		[Token(Token = "0x4006183")]
		[FieldOffset(Offset = "0x0")]
		public long CourseDefinitionAssetID;

		// Token: 0x04006184 RID: 24964
		[Token(Token = "0x4006184")]
		[FieldOffset(Offset = "0x8")]
		public List<RatingDecayOverTimeSaveData> RatingDecayOverTimes;
	}
}
