using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// The states of the UI animators and a check of which one is playing.
	/// </summary>
	public static class UIAnimatorUtils
	{
		public static readonly int animKey_OpenState = Animator.StringToHash("Open");
		public static readonly int animKey_ClosedState = Animator.StringToHash("Closed");
		public static readonly int animKey_Transitioning = Animator.StringToHash("Transitioning");

		public static bool IsStateActive(Animator animator, int stateKey) =>
			animator != null && animator.GetCurrentAnimatorStateInfo(0).shortNameHash == stateKey;
	}
}
