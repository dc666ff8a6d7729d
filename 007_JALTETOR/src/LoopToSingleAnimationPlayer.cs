/*
 * Loop player subtype whose Update returns false and Stop does nothing, skipping the base
 * versions.
 */
using UnityEngine;

namespace JALTETOR
{
	public class LoopToSingleAnimationPlayer : LoopAnimationPlayer
	{
		public override bool Update() { return default; }
		public override void Stop() { }
	}
}
