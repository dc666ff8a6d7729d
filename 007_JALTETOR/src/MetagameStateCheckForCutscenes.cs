/*
 * A metagame state holding a private queue of integers; its Enter, Update and Exit overrides have
 * empty bodies.
 */
using System.Collections.Generic;
using BELLENO.Core;

namespace JALTETOR
{
	public class MetagameStateCheckForCutscenes : MetagameState
	{
		private Queue<int> _cutscenesToPlay;
		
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
