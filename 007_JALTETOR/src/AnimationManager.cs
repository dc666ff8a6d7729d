using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// Drives a character's animator: sets and resets its parameters, and keeps the state each tier
	/// is playing as the state machine reports it.
	/// </summary>
	public class AnimationManager
	{
		private readonly Dictionary<AnimTier, string> _currentStates = new Dictionary<AnimTier, string>();

		public Animator Animator { get; set; }

		public bool IsIdle { get; private set; }

		public AnimatorUpdateMode UpdateMode { get; private set; }

		/// <summary> The random value last picked for a parameter, between 0 and the definition's range. </summary>
		public float LastRandomValue { get; private set; }

		/// <summary> The state the tier is playing, or null. </summary>
		public string GetCurrentState(AnimTier tier) => _currentStates.TryGetValue(tier, out string state) ? state : null;

		public void SetAnimParameter(AnimParam param, AnimTier tier, AnimSuffix suffix, bool value)
		{
			if (Animator != null && param != AnimParam.None)
				Animator.SetBool(param.NameValue(), value);
		}

		/// <summary> Turns the parameter to reset off. </summary>
		public void ResetAnimParameter(AnimParam resetParam, AnimParam baseParam, AnimTier tier, AnimSuffix suffix, bool notify)
		{
			SetAnimParameter(resetParam, tier, suffix, false);
		}

		/// <summary> Picks a random value for the parameter within the definition's range and hands it to the animator. </summary>
		public void PlayRandomAnim(AnimParam param, AnimTier tier, AnimSuffix suffix, AnimationDefinition definition)
		{
			float range = definition != null ? definition.RandomRange : 1f;
			LastRandomValue = Random.Range(0f, range);
			if (Animator != null && param != AnimParam.None)
				Animator.SetFloat(param.NameValue(), LastRandomValue);
		}

		public void NotifyEnterIdle(AnimParam param, AnimTier tier, AnimSuffix suffix)
		{
			IsIdle = true;
		}

		public void NotifySetUpdateMode(AnimatorUpdateMode mode, AnimParam param, AnimTier tier, AnimSuffix suffix)
		{
			UpdateMode = mode;
		}

		public void NotifyStartState(string state, AnimTier tier, AnimSuffix suffix, AnimatorStateInfo stateInfo)
		{
			_currentStates[tier] = state;
			IsIdle = false;
		}

		public void NotifyEndState(string state, AnimTier tier, AnimSuffix suffix, AnimatorStateInfo stateInfo)
		{
			if (GetCurrentState(tier) == state)
				_currentStates.Remove(tier);
		}
	}
}
