using System;

namespace JALTETOR
{
	// Token: 0x020011ED RID: 4589
	[Serializable]
	public struct EnvironmentAttributeModSpecData
	{
		// Token: 0x04004CD6 RID: 19670
		public EnvironmentAttributeMap.Attribute Attribute;

		// Token: 0x04004CD7 RID: 19671
		public float Value;

		// Token: 0x04004CD8 RID: 19672
		public float RadiusInCells;

		// Token: 0x04004CD9 RID: 19673
		public float StartApplyingLevel;

		// Token: 0x04004CDA RID: 19674
		public float MaintenanceMultiplier;
	}
}
