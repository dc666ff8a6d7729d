using UnityEngine;

namespace JALTETOR
{
	public partial class ECPFlammable
	{
		/// <summary> Whether the item is burning. </summary>
		public FlammableState State;

		/// <summary> The chance, 0 to 1, that the burnt item leaves wreckage; halved for low quality items when enabled. </summary>
		public float ChanceToSpawnWreckage;

		public bool LowQualitySpawnEnabled;

		public bool WasToiletExploded;

		/// <summary> The items that replace the burnt item: its wreckage and its debris. </summary>
		public int WreckageItemId;

		public int DebrisItemId;

		/// <summary> The item's own transform, and the one its wreckage is placed relative to (none for the item's own). </summary>
		public Transform OurTransform;

		public Transform OurLocationOverrideTransform;

		/// <summary> The component of the type on the item's own object, or null. </summary>
		public T GetComponent<T>() where T : Component => OurTransform != null ? OurTransform.GetComponent<T>() : null;

		public GameObject ExplosionVFX;

		/// <summary> The sounds of the explosion, the voice line after it, and the fire while it burns. </summary>
		public string ExplosionEventId;

		public string ExplosionVOEventId;

		public string FireLoopingSoundEvent;
	}
}
