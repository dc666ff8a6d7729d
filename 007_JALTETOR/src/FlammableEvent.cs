using BELLENO.Core;
using Unity.Entities;

namespace JALTETOR
{
	// Token: 0x02000A4F RID: 2639
	public static class FlammableEvent
	{
		// Token: 0x02000A52 RID: 2642
		public class Exploded : IGameEvent
		{
			// Token: 0x040029DE RID: 10718
			public Entity Entity;

			// Token: 0x040029DF RID: 10719
			public bool ItemInTreatmentRoom;
		}

		// Token: 0x02000A51 RID: 2641
		public class Extinguished : IGameEvent
		{
			// Token: 0x040029DC RID: 10716
			public Entity Entity;

			// Token: 0x040029DD RID: 10717
			public Entity Staff;
		}

		// Token: 0x02000A50 RID: 2640
		public class OnFire : IGameEvent
		{
			// Token: 0x040029DA RID: 10714
			public Entity Entity;

			// Token: 0x040029DB RID: 10715
			public bool ShouldAnnounce;
		}
	}
}
