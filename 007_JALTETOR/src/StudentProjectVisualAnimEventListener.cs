/*
 * A Unity MonoBehaviour exposing four public Action hooks and four methods taking AnimationEvent,
 * the signature Unity uses for animation-event callbacks.
 */
using System;
using UnityEngine;

namespace JALTETOR
{
	public class StudentProjectVisualAnimEventListener : MonoBehaviour
	{
		public Action<string> OnPartAttach;
		public Action OnPartPlaced;
		public Action OnFinished;
		public Action OnComplete;

		public void AttachPart(AnimationEvent animationEvent) {}

		public void PlacePart(AnimationEvent animationEvent) {}

		public void Finished(AnimationEvent animationEvent) {}

		public void Complete(AnimationEvent animationEvent) {}
	}
}
