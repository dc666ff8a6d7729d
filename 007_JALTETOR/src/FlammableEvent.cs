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

			/// <summary> The item that exploded and its flammable component. </summary>
			public GameItemInstance EntityItemComponent;

			public ECPFlammable FlammableComponent;

			/// <summary> The chance, 0 to 1, that the explosion leaves wreckage. </summary>
			public float WreckageChance;
		}

		// Token: 0x02000A51 RID: 2641
		public class Extinguished : IGameEvent
		{
			// Token: 0x040029DC RID: 10716
			public Entity Entity;

			// Token: 0x040029DD RID: 10717
			public Entity Staff;

			public GameItemInstance EntityItemComponent;

			public ECPFlammable FlammableComponent;

			public Extinguished()
			{
			}

			public Extinguished(Entity entity, GameItemInstance item, ECPFlammable flammableComponent)
			{
				Entity = entity;
				EntityItemComponent = item;
				FlammableComponent = flammableComponent;
			}
		}

		// Token: 0x02000A50 RID: 2640
		public class OnFire : IGameEvent
		{
			// Token: 0x040029DA RID: 10714
			public Entity Entity;

			// Token: 0x040029DB RID: 10715
			public bool ShouldAnnounce;

			public GameItemInstance EntityItemComponent;

			public ECPFlammable FlammableComponent;

			/// <summary> How the item caught fire. </summary>
			public FireType FireType;

			/// <summary> The indices of the delayed use effects this fire cancels. </summary>
			public System.Collections.Generic.List<int> CancelledEffects { get; } = new System.Collections.Generic.List<int>();

			public OnFire()
			{
			}

			public OnFire(Entity entity, GameItemInstance item, ECPFlammable flammableComponent, FireType fireType)
			{
				Entity = entity;
				EntityItemComponent = item;
				FlammableComponent = flammableComponent;
				FireType = fireType;
			}

			public void Cancel(int index)
			{
				CancelledEffects.Add(index);
			}
		}
	}
}
