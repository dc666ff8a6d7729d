/*
 * Player subtype for loops; Update always returns false and Stop does nothing.
 */
using UnityEngine;

namespace JALTETOR
{
	public class LoopAnimationPlayer : AnimationPlayer
	{
		public override bool Update() { return default; }
		public override void Stop() { }
	}
}
