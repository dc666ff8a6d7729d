using System;
using Unity.Entities;
using UnityEngine;

namespace JALTETOR
{
	// Token: 0x0200113A RID: 4410
	[Serializable]
	public class DynamicInteractionHandle
	{
		// Token: 0x0400495C RID: 18780
		public float RefreshTime;

		// Token: 0x0400495D RID: 18781
		public GameItemDefinition Definition;

		// Token: 0x0400495E RID: 18782
		public Vector3 WithinPosition;

		// Token: 0x0400495F RID: 18783
		public float WithinRadius;

		// Token: 0x04004960 RID: 18784
		public float Rotation;

		// Token: 0x04004961 RID: 18785
		public FloorAreaInstance FloorArea;

		// Token: 0x04004962 RID: 18786
		public GameItemInstance Item;

		// Token: 0x04004963 RID: 18787
		public int FailCount;

		// Token: 0x04004964 RID: 18788
		public bool ShouldDestroyWithManager;

		// Token: 0x04004965 RID: 18789
		public FloorAreaUtils.Requirement AvoidItems;

		// Token: 0x04004966 RID: 18790
		public bool NoDestroyOnTimeOut;

		// Token: 0x04004967 RID: 18791
		public Entity DebugInitiator;
	}
}
