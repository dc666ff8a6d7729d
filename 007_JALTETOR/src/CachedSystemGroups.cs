using System;
using System.Collections.Generic;

namespace JALTETOR
{
	/// <summary>
	/// Actions held back until a system group runs: one queue for the start of the simulation
	/// group, one for its end.
	/// </summary>
	public static class CachedSystemGroups
	{
		public static ActionGroup BeginSimulationGroup { get; } = new ActionGroup();

		public static ActionGroup EndSimulationGroup { get; } = new ActionGroup();

		/// <summary> The actions queued for one group, run in order by the group. </summary>
		public class ActionGroup
		{
			private readonly Queue<Action<Unity.Entities.EntityManager>> _actions = new Queue<Action<Unity.Entities.EntityManager>>();

			public void EnqueueAction(Action<Unity.Entities.EntityManager> action)
			{
				_actions.Enqueue(action);
			}
		}
	}
}
