/*
 * Describes a looping animation that also references an into motion and an out motion. Every
 * override here leaves the passed lists and dictionary unchanged. CreatePlayer returns null,
 * GetRandomRange returns 0 and RefreshItemFakeIdle returns false, whatever the input.
 */
using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
	public class LoopAnimationDefinition : AnimationDefinition
	{
		[SerializeField]
		public MotionReference IntoMotion;

		[SerializeField]
		public MotionReference OutMotion;

		/// <summary>
		/// The ref lists are neither reassigned nor filled.
		/// </summary>
		public override void GetClips(ref List<AnimationClip> clips) { }
		public override void GetClips(ref List<string> clips) { }
		public override void GetItemClips(ref List<string> clips) { }
		public override void GetMotions(List<KeyValuePair<AnimSuffix, MotionReference>> motions) { }
		public override void GetClipDefs(ref Dictionary<AnimSuffix, MotionDefClip> defs, AnimationParameters parameters) { }
		public override AnimationPlayer CreatePlayer(Animation animation, Dictionary<string, string> debugClipNames) { return default; }
		public override void ValidateDataInternal(bool withRuntimeLog, Object asset) { }
		protected override void ValidateParam(bool withRuntimeLog, Object asset) { }
		protected override float GetRandomRange() { return default; }
		protected override bool RefreshItemFakeIdle(bool value) { return default; }
	}
}
