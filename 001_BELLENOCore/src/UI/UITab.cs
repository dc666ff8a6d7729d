/*
 * A navigable UI tab that takes pointer-down input and exposes a sound callback through
 * IUIAudioTrigger. It keeps a TransistionState, a hover flag and a stored animation routine.
 * Visuals can come from an Animator, whose parameter ids are cached statically, or from legacy
 * Animation clips held in AnimationTransition. A serialized default state can optionally be
 * applied in Awake.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

namespace BELLENO.Core.UI
{
	public partial class UITab : UINavigationFocus, IPointerDownHandler, IUIAudioTrigger

	{
		/// <summary>
		/// The members have explicit values from 0 to 3, so reordering them in source does not
		/// change any stored or compared integer.
		/// </summary>
		protected enum TransistionState
		{
			Idle = 0,
			Rollover = 1,
			Selected = 2,
			Locked = 3
		}

		/// <summary>
		/// Because this is a struct, calling Initialise through the _animationTransition field
		/// changes the stored field itself. Calling it on a local copy would leave the field's
		/// _init unchanged.
		/// </summary>
		[Serializable]
		protected struct AnimationTransition
		{
			private bool _init;
			public global::UnityEngine.Animation Animation;
			[SerializeField]
			private AnimationClip _rolloverClip;
			[SerializeField]
			private AnimationClip _selectedClip;
			[SerializeField]
			private AnimationClip _lockedClip;
			[SerializeField]
			private AnimationClip _idleClip;

			public AnimationClip RolloverClip => _rolloverClip;

			public AnimationClip SelectedClip => _selectedClip;

			public AnimationClip LockedClip => _lockedClip;

			public AnimationClip IdleClip => _idleClip;

			public void Initialise()
			{
			}
		}

		/// <summary>
		/// These ids are static readonly, so only a field initializer or the static constructor can
		/// assign them.
		/// </summary>
		private static readonly int ROLLOVER_PARAM;

		private static readonly int SELECTED_PARAM;

		private static readonly int LOCKED_PARAM;

		[SerializeField]
		private Animator _animator;

		[SerializeField]
		private AnimationTransition _animationTransition;

		[SerializeField]
		private bool _setDefaultStateOnAwake;

		[SerializeField]
		private EState _defaultState;

		[SerializeField]
		private PingComponent _ping;

		private bool _hoverActive;

		private TransistionState _state;

		private IEnumerator _animationRoutine;

		/// <summary>
		/// A plain auto-property, so any code holding the tab can replace or clear the handler.
		/// </summary>
		public System.Action onTriggerSound
		{
			get;
			set;
		}

		protected override void Awake()
		{
		}

		/// <summary>
		/// forceRefresh defaults to false, so callers that pass only a state use the default path.
		/// </summary>
		public void SetState(EState state, bool forceRefresh = false)
		{
		}

		public override void Highlight()
		{
		}

		public override void Unhighlight()
		{
		}

		public void RefreshVisual(bool forceIdle = false)
		{
		}

		public virtual void OnPointerDown(PointerEventData eventData)
		{
		}

		public override void OnPointerEnter(PointerEventData data)
		{
		}

		public override void OnPointerExit(PointerEventData data)
		{
		}

		public void StartPing()
		{
		}

		public void StopPing()
		{
		}

		private void PlayAnimation(AnimationClip clip, TransistionState state, global::UnityEngine.Animation anim)
		{
		}

		/// <summary>
		/// The result is an IEnumerator, the same type as _animationRoutine, so a routine created
		/// here can be stored there.
		/// </summary>
		protected IEnumerator QueueAnimations(AnimationClip clip, TransistionState state, global::UnityEngine.Animation anim)
		{
			return null;
		}

		public void ResetTab()
		{
		}

		protected override void OnDisable()
		{
		}

		public UITab()
		{
		}

		static UITab()
		{
		}
	}
}
