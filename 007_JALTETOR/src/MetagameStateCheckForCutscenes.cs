using System.Collections.Generic;
using BELLENO.Core;
using Debug = BELLENO.Core.Utils.Debug;

namespace JALTETOR
{
	public class MetagameStateCheckForCutscenes : MetagameState
	{
		/// <summary>
		/// Queue, so cutscenes come out in the order they were enqueued.
		/// </summary>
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
