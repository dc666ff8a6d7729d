/*
 * Drives a self-study status icon from an EmitSelfStudy emitter. OnUpdate reads the emitter's
 * timer, completion and fail progress and pushes them into a minutes counter, a fill bar and
 * animator parameters, while LateUpdate picks which alert the animator shows. Complete latches a
 * finished state that freezes the fill at full, and Initialise clears that latch along with the
 * other flags and timers. A missing-item icon turns on for a short window at a fixed interval,
 * timed by two counters that OnUpdate advances.
 */
using System;
using UnityEngine;
using BELLENO.Core.Addressables;
using UnityEngine.AddressableAssets;
using UnityEngine.Rendering.Universal;
using UnityEngine.UI;
using I2.Loc;
using TMPro;

namespace JALTETOR
{
	public class StatusIconSelfStudy : StatusIconWithFill, IStatusIconUpdate
	{
		/// <summary> Seconds a self-study session may last before it fails. </summary>
		[SerializeField]
		private float _timeout;

		private const string STATE_EXIT = "EXIT";
		private const string STATE_SHOW = "PG_SHOW";

		private static readonly int PARAM_HIDE            = Animator.StringToHash("Hide");
		private static readonly int PARAM_COMPLETE        = Animator.StringToHash("Complete");
		private static readonly int PARAM_FAIL            = Animator.StringToHash("Fail");
		private static readonly int PARAM_REMINDER        = Animator.StringToHash("Reminder");
		private static readonly int PARAM_PROGRESS        = Animator.StringToHash("Progress");
		private static readonly int PARAM_MISSING_ITEM    = Animator.StringToHash("MissingItemAlert");
		private static readonly int PARAM_TOO_FAR         = Animator.StringToHash("TooFarAlert");

		[SerializeField] private Image _iconMissing = null;

		[SerializeField] private Transform _rootCounter = null;
		[SerializeField] private TMP_Text _textCounter = null;

		[SerializeField] private Animator _animator = null;

		[SerializeField] private float _reminderDisplayTime = 2.0f;
		[SerializeField] private float _reminderRedisplayTime = 15.0f;

		private bool _complete = false;
		private bool _wasFailing = false;
		private bool _wasLearning = false;
		private float _iconDisplayTime = 0;
		private float _iconRedisplayTime = 0;
		private bool _counterVisible = false;
		private AssetReferenceAtlasedSprite _iconMissingSprite;
		private SpriteAsyncOperationHandle _iconMissingAsyncOperation;
		private int _failTime;

		public override void Initialise(IStatusIconEmitter emitter, int priority)
		{
			base.Initialise(emitter, priority);
			SetFill(0.0f);
			_iconMissing.enabled = false;
			_counterVisible = false;
			_rootCounter.gameObject.SetActive(false);
			_complete = false;
			_wasFailing = false;
			_wasLearning = false;
			_iconDisplayTime = 0.0f;
			_iconRedisplayTime = 0.0f;
			// Puts the animator in its exit state at normalised time zero and clears Hide, so the
			// icon starts from a known animation state.
			_animator.Play(STATE_EXIT, 0, 0);
			_animator.SetBool(PARAM_HIDE, false);
		}

		public override void RestoreFromSave()
		{
			// Any restored self-study is latched as complete; only the Complete learning state
			// counts as success, and every other state takes the reminder path.
			if(Emitter is EmitSelfStudy selfStudy) Complete(selfStudy.learningState == AiLearningController.LearningResult.Complete);
		}

		public void OnUpdate()
		{
			// The cast result is used without a null check, so the emitter must be an
			// EmitSelfStudy.
			var selfStudy = Emitter as EmitSelfStudy;
			// The alert timers stand still while the session is queued.
			if(selfStudy.learningState != AiLearningController.LearningResult.Queued)
			{
				_iconDisplayTime -= Time.deltaTime;
				_iconRedisplayTime += Time.deltaTime;
			}

			// Update the counter.
			float fail = selfStudy.GetFailProgress();
			// Minutes left, rounded: with a 1800 s timeout and a timer of 600 s this shows "20m".
			_textCounter.SetText("{0}m", Mathf.RoundToInt((_timeout - selfStudy.learningTimer) / 60.0f));

			// Update the fill bar.
			if(!_complete)
			{
				float progress = selfStudy.GetCompletionProgress();
				// The bar shows whichever value is larger, completion or fail progress; a tie
				// shows the fail value.
				if(fail < progress)
				{
					SetFill(progress);
				}
				else
				{
					SetFill(fail);
				}
			}

			// Check for starting to fail.
			bool isFailing = fail > 0.0f;
			// Only the change from not failing to failing has an effect: the counter is revealed,
			// Fail fires and the frame number is recorded. Dropping back to zero only updates the
			// flag.
			if(_wasFailing != isFailing)
			{
				_wasFailing = isFailing;
				if(isFailing)
				{
					_counterVisible = true;
					_rootCounter.gameObject.SetActive(true);
					_animator.SetBool(PARAM_HIDE, false);
					_animator.SetTrigger(PARAM_FAIL);
					_failTime = Time.frameCount;
				}
			}

			// Check for starting to learn.
			bool isLearning = ((selfStudy.learningState == AiLearningController.LearningResult.Inside) || (selfStudy.learningState == AiLearningController.LearningResult.Outside));
			if(_wasLearning != isLearning)
			{
				_wasLearning = isLearning;
				if(isLearning)
				{
					// When the counter is still hidden and the animator's State integer holds
					// exactly this value, State is reset to 0 as learning begins.
					if(!_counterVisible && (_animator.GetInteger("State") == -2147483646))
					{
						_animator.SetInteger("State", 0);
					}
				}
			}

			// Update the missing item alert.
			_iconMissing.enabled = (selfStudy.isLost && _iconDisplayTime > 0);

			// Update the alert icons.
			if(!_complete)
			{
				// With the defaults, each time more than 15 s accumulate the icon gets a fresh 2 s
				// window, so a lost item shows briefly about every 15 s; after Complete the window
				// is no longer renewed.
				if(_iconRedisplayTime > _reminderRedisplayTime)
				{
					_iconDisplayTime = _reminderDisplayTime;
					_iconRedisplayTime = 0.0f;
				}
			}

			// Update visibility.
			_animator.SetBool(PARAM_HIDE, !IsKnown || !_counterVisible);
		}

		/// <summary>
		/// Hides the base LateUpdate with new and calls it first. The missing-item alert takes
		/// precedence over too-far, and the cast requires the emitter's bound object to be a
		/// StaffInstance.
		/// </summary>
		private new void LateUpdate()
		{
			base.LateUpdate();

			// Update which alert icon is displayed.
			if(_iconMissing.enabled)
			{
				_animator.SetBool(PARAM_MISSING_ITEM, true);
				_animator.SetBool(PARAM_TOO_FAR, false);
			}
			else if(!((StaffInstance)Emitter.Bound).IsAtDesk())
			{
				_animator.SetBool(PARAM_MISSING_ITEM, false);
				_animator.SetBool(PARAM_TOO_FAR, true);
			}
			else
			{
				_animator.SetBool(PARAM_MISSING_ITEM, false);
				_animator.SetBool(PARAM_TOO_FAR, false);
			}
		}

		public override Sprite GetIcon()
		{
			if(Emitter is EmitSelfStudy selfStudy)
			{
				return selfStudy.GetIcon();
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Only the first call has an effect; later calls, including one from RestoreFromSave, are
		/// ignored until Initialise clears the latch. Success fires Complete and failure fires
		/// Reminder.
		/// </summary>
		public void Complete(bool success)
		{
			if(!_complete)
			{
				_complete = true;
				SetFill(1.0f);
				_animator.SetTrigger(success ? PARAM_COMPLETE : PARAM_REMINDER);
				_failTime = (int.MaxValue - 1);
			}
		}

		public override bool HasTimedOut()
		{
			// Always false, so this icon never reports a timeout.
			return false;
		}

        public override void Destroy()
        {
            base.Destroy();
        }
    }
}
