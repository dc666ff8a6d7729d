/*
 * Adds a single motion to the inherited into and out motions. Its overrides replace the loop
 * versions without calling them, so clip, item clip and motion lists and clip definitions stay
 * unchanged. CreatePlayer returns null, GetRandomRange returns 0 and RefreshItemFakeIdle returns
 * false.
 */
using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
	public class LoopToSingleAnimationDefinition : LoopAnimationDefinition
	{
		[SerializeField]
		public MotionReference SingleMotion;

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
