using System;

namespace JALTETOR
{
	// Token: 0x02001B3F RID: 6975
	[Serializable]
	public struct EndOfYearContainerUI_SaveData
	{
		// Token: 0x04007AF6 RID: 31478
		public bool AwardsViewed;

		// Token: 0x04007AF7 RID: 31479
		public bool AwardsAvailable;

		// Token: 0x04007AF8 RID: 31480
		public bool ButtonPromptsVisible;

		// Token: 0x04007AF9 RID: 31481
		public bool ManageCoursesUsed;

		// Token: 0x04007AFA RID: 31482
		public bool ManageCoursesAvailable;
	}
}
