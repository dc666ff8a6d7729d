using Unity.Entities;

namespace JALTETOR
{
	[UpdateInGroup(typeof(SimulationSystemGroup))]
	[UpdateAfter(typeof(ActionScoreSystemGroup))]
	public partial class ActionEvaluateSystemGroup : ComponentSystemGroup
	{
	}
}
