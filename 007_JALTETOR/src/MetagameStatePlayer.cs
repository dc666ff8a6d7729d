/*
 * A metagame state whose Enter, Update and Exit overrides all have empty bodies.
 */
namespace JALTETOR
{
	public class MetagameStatePlayer : MetagameState
	{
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
