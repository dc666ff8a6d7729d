/*
 * Drives a legacy Animation's states by hand: Start sets every state to speed 15 at time 0, and
 * each Update adds speed times deltaTime to every state's time.
 */
using UnityEngine;

namespace BELLENO.Core {
	[RequireComponent(typeof(global::UnityEngine.Animation))]
	public class LegacyAnimationTicker : MonoBehaviour {
		private global::UnityEngine.Animation _animation;

		private void Start() {
			_animation = base.GetComponent<global::UnityEngine.Animation>();
			foreach (AnimationState animationState in _animation) {
				animationState.speed = 15f;
				animationState.time = 0f;
			}
		}

		private void Update() {
			foreach (AnimationState animationState in _animation) {
				// Other wrap modes restart at 0 after passing their length. PingPong and
				// ClampForever stop at the length and reverse: with length 2, time 1.5, speed 15
				// and deltaTime 0.1, time reaches 3, then becomes 2 with speed -15.
				if (animationState.wrapMode != WrapMode.PingPong && animationState.wrapMode != WrapMode.ClampForever) {
					animationState.time += animationState.speed * Time.deltaTime;
					bool exceedsTime = animationState.speed > 0f && animationState.time > animationState.length;
					if (exceedsTime) {
						animationState.time = 0f;
					}
				} else {
					animationState.time += animationState.speed * Time.deltaTime;
					bool exceedsTime2 = animationState.speed > 0f && animationState.time > animationState.length;
					if (exceedsTime2) {
						animationState.time = animationState.length;
						animationState.speed = -1f * animationState.speed;
					}
				}
			}
		}
	}
}
