/*
 * Leave-group task execution system that pauses with the game and keeps a list of delayed leaves.
 */
using System.Collections.Generic;
using BELLENO.Core;
using BELLENO.Core.GOOSE;

namespace JALTETOR;

public class ESExecuteTaskLeaveGroup : ESExecuteTask<EDBTaskLeaveGroup>, ISystemPauseWithGame
{
	protected override void UpdateAll() { }
	private List<DelayedLeave> _leaves;

	/// <summary>
	/// Holds an actor and whether it also leaves its activity.
	/// </summary>
	private class DelayedLeave
	{
		public Actor Actor;

		public bool AlsoLeaveActivity;
	}
}
