/*
 * Holds settings for falling debris: drop height, speed and delay, an addressable VFX prefab and
 * sound event names. FlammableManager.SpawnDebris reads DropHeight from the new debris item to
 * scatter it.
 */
using BELLENO.Core.Entities;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
	public class ECPDebrisFallEffect : IComponentProxy
	{
		public float DropHeight;

		public float DropSpeed;

		public float DropDelay;

		public AssetReferenceT<global::UnityEngine.GameObject> VFX;

		public string VFXSoundEvent;

		public string OnCreateSoundEvent;

		public string ImpactSoundEvent;

		public void Add(EntityBuilder entityBuilder)
		{
		}

		public void AddType(EntityBuilder entityBuilder)
		{
		}
	}
}
