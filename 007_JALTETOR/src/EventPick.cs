using System;

namespace JALTETOR
{
	// Token: 0x02000584 RID: 1412
	[Serializable]
	public class EventPick
	{
		// Token: 0x040015A8 RID: 5544
		public float Weight;

		// Token: 0x040015A9 RID: 5545
		public string Event;
	}
}
