using Unity.Entities;

namespace JALTETOR
{
	[UpdateInGroup(typeof(SimulationSystemGroup))]
	[UpdateAfter(typeof(ActionEndSystemGroup))]
	public partial class ActionStartSystemGroup : ComponentSystemGroup
	{
	}
}
