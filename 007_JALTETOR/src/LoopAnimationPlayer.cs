using BELLENO.Core.Database;
using BELLENO.Core.Services;
using BELLENO.Game.Cosmetics;
using BELLENO.Game.UI;
using BELLENO.Game.Utils;
using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// Runs a loop definition frame by frame.
	/// </summary>
	public class LoopAnimationPlayer : AnimationPlayer
	{
		/// <summary>
		/// Called each frame; the bool reports the player's state to the caller.
		/// </summary>
		public override bool Update() { return default; }
		public override void Stop() { }
	}
}
