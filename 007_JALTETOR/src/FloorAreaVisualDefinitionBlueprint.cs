/*
 * Serialized settings for blueprint floor-area visuals. They hold a minimum-size internal wall
 * prefab and a wall scale, four Addressables floor material references, and wall visual data for
 * internal and external walls. Create overrides the base factory that takes a FloorAreaInstance
 * and returns a FloorAreaVisual.
 */
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
	public class FloorAreaVisualDefinitionBlueprint : FloorAreaVisualDefinition
	{
		public override FloorAreaVisual Create(FloorAreaInstance floorArea)
		{
			return null;
		}

		public FloorAreaVisualDefinitionBlueprint()
		{
		}

		public AssetReferenceT<GameObject> WallPrefabInternalMinSize;

		public Vector3 WallScale;

		public AssetReferenceT<Material> FloorInvalidMaterial;

		public AssetReferenceT<Material> FloorMinSizeMaterial;

		public AssetReferenceT<Material> BaseReferenceMaterial;

		public AssetReferenceT<Material> FloorSolidMaterial;

		public WallVisualData InternalWallVisual;

		public WallVisualData ExternalWallVisual;
	}
}
