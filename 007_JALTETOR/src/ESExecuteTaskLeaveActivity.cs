/*
 * Declares the system that runs leave-activity task entries; its update override does nothing
 * here.
 */
namespace JALTETOR;

using System.Collections.Generic;
using BELLENO.Core;
using BELLENO.Core.GOOSE;

public class ESExecuteTaskLeaveActivity : ESExecuteTask<EDBTaskLeaveActivity>, ISystemPauseWithGame
{
	protected override void UpdateAll() { }
	private List<DelayedLeave> _leaves;

	private class DelayedLeave
	{
		public Actor Actor;
	}
}
