/*
 * Tool function data for plain terrain: just the material for each cell.
 */
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
	public class LandscapeToolFunctionTerrainDefinition : LandscapeToolFunctionDefinition
	{
		public AssetReferenceT<UnityEngine.Material> CellMaterial;
	}
}
