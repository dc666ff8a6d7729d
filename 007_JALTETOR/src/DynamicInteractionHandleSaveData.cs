using System;
using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
	// Token: 0x020017CB RID: 6091
	[Serializable]
	public struct DynamicInteractionHandleSaveData
	{
		// Token: 0x04006076 RID: 24694
		public float RefreshTime;

		// Token: 0x04006077 RID: 24695
		public int ItemID;

		// Token: 0x04006078 RID: 24696
		public bool ShouldDestroyWithManager;

		// Token: 0x04006079 RID: 24697
		public bool NoDestroyOnTimeOut;

		public List<int> HandledInteractions;

		public List<int> LockedDoors;

		public DynamicInteractionHandleSaveData(List<int> handledInteractions, List<int> lockedDoors)
		{
			this = default;
			HandledInteractions = handledInteractions;
			LockedDoors = lockedDoors;
		}
	}
}
