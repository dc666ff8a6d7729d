/*
 * A dig-site variant of the building definition that inherits every building wall, material and
 * construction setting and overrides only Create.
 */
namespace JALTETOR
{
	public class FloorAreaVisualDefinitionBuildingDigSite : FloorAreaVisualDefinitionBuilding
	{
		public override FloorAreaVisual Create(FloorAreaInstance floorArea)
		{
			return null;
		}

		public FloorAreaVisualDefinitionBuildingDigSite()
		{
		}
	}
}
