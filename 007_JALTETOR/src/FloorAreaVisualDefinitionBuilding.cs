/*
 * Settings for building floor-area visuals. They hold exterior-wall flags, a height offset for
 * wall meshes next to areas of the same type, an Addressables internal wall material, and wall
 * visual data for normal and blueprint walls. They also hold construction and destruction visual
 * definitions, and Create overrides the base FloorAreaVisual factory.
 */
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
	public class FloorAreaVisualDefinitionBuilding : FloorAreaVisualDefinition
	{
		public override FloorAreaVisual Create(FloorAreaInstance floorArea)
		{
			return null;
		}

		public FloorAreaVisualDefinitionBuilding()
		{
		}

		/// <summary>
		/// NoExteriorWalls and NoVisualExteriorWalls are separate flags, so each can be set without
		/// the other.
		/// </summary>
		public bool NoExteriorWalls;

		public bool NoVisualExteriorWalls;

		public float AdjacentSameTypeWallMeshHeightOffset;

		public bool UseProceduralCornerBuildEffect;

		public AssetReferenceT<Material> InternalWallVisualMaterial;

		public WallVisualData InternalWallVisual;

		public WallVisualData ExternalWallVisual;

		public WallVisualData InternalBlueprintWallVisual;

		public WallVisualData ExternalBlueprintWallVisual;

		public FloorAreaConstructionVisualDefinition ConstructionVisual;

		public FloorAreaDestructionVisualDefinition DestructionVisual;
	}
}
