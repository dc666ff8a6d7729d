using Unity.Entities;

namespace JALTETOR
{
	[UpdateInGroup(typeof(SimulationSystemGroup))]
	[UpdateAfter(typeof(ActionUpdateSystemGroup))]
	public partial class ActionEndSystemGroup : ComponentSystemGroup
	{
	}
}
