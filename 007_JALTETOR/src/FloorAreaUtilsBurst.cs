/*
 * Entities helper that maps a floor area entity, through an ECFloorArea component lookup, to an
 * Entity.
 */
using Unity.Entities;

namespace JALTETOR
{
	public static class FloorAreaUtilsBurst
	{
		public static Entity GetOwningPlot(in Entity floorAreaEntity, ComponentDataFromEntity<ECFloorArea> cfeFloorArea)
		{
			return default(Entity);
		}
	}
}
