/*
 * Settings for plot floor-area visuals: a construction visual definition, the Addressables
 * FloorMaterialBuiltUp material reference, and a Create override of the FloorAreaVisual factory.
 */
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
	public class FloorAreaVisualDefinitionPlot : FloorAreaVisualDefinition
	{
		public override FloorAreaVisual Create(FloorAreaInstance floorArea)
		{
			return null;
		}

		public FloorAreaVisualDefinitionPlot()
		{
		}

		public FloorAreaConstructionVisualDefinition ConstructionVisual;

		public AssetReferenceT<Material> FloorMaterialBuiltUp;
	}
}
