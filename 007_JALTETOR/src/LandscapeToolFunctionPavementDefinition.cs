/*
 * Tool function data for pavement: a cell material plus switches for special edges and inner
 * corners.
 */
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
	public class LandscapeToolFunctionPavementDefinition : LandscapeToolFunctionDefinition
	{
		public AssetReferenceT<UnityEngine.Material> CellMaterial;

		public bool HasSpecialEdges;

		public bool HasInnerCorners;
	}
}
