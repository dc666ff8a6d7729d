using System;

namespace JALTETOR
{
	// Token: 0x02000866 RID: 2150
	[Serializable]
	public struct EnvironmentSatisfaction
	{
		// Token: 0x04002036 RID: 8246
		public float StableMin;

		// Token: 0x04002037 RID: 8247
		public float StableMax;
	}
}
