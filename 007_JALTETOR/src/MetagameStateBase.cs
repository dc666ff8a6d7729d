/*
 * A metagame state with a private cutscene-check flag, whose Enter, Update and Exit overrides have
 * empty bodies.
 */
using BELLENO.Core;

namespace JALTETOR
{
	public class MetagameStateBase : MetagameState
	{
		private bool _checkedForCutscenes;
		
		public override void Enter()
		{
		}

		public override void Update()
		{
		}

		public override void Exit()
		{
		}
	}
}
