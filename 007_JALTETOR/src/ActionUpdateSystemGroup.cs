using Unity.Entities;

namespace JALTETOR
{
	[UpdateInGroup(typeof(SimulationSystemGroup))]
	[UpdateAfter(typeof(ActionEvaluateSystemGroup))]
	public partial class ActionUpdateSystemGroup : ComponentSystemGroup
	{
	}
}
