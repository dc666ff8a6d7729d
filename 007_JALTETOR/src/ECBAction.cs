using Unity.Entities;
using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// Command buffer for action scoring
	/// </summary>
	[UpdateInGroup(typeof(SimulationSystemGroup), OrderFirst = true)]
	[ExecuteAlways]
	public partial class ECBActionScore : EntityCommandBufferSystem
	{
	}

	[ExecuteAlways]
	[UpdateInGroup(typeof(SimulationSystemGroup), OrderFirst = true)]
	public partial class ECBActionEvaluate : EntityCommandBufferSystem
	{
	}

	[ExecuteAlways]
	[UpdateInGroup(typeof(SimulationSystemGroup), OrderFirst = true)]
	public partial class ECBActionStart : EntityCommandBufferSystem
	{
	}

	[ExecuteAlways]
	[UpdateInGroup(typeof(SimulationSystemGroup), OrderFirst = true)]
	public partial class ECBActionUpdate : EntityCommandBufferSystem
	{
	}

	[ExecuteAlways]
	[UpdateInGroup(typeof(SimulationSystemGroup), OrderFirst = true)]
	public partial class ECBActionEnd : EntityCommandBufferSystem
	{
	}
}
