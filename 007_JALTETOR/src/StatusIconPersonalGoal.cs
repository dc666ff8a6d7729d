/*
 * Drives a character's personal-goal icon through animator triggers. Initialise caches the focused
 * character and hides the icon when personal goals are not visible. Until the goal completes, each
 * update fires COMPLETE once the goal is met. Otherwise it fires REMINDER when the character stops
 * heading to an exhibitable interaction, then TOO_FAR or PROGRESS depending on whether the emitter
 * can path to its focus. Complete ends the icon from outside and can show a donation amount.
 */
using TMPro;
using JALTETOR;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
	public class StatusIconPersonalGoal : StatusIconWithFill, IStatusIconUpdate
	{
		private const string STATE_EXIT = "EXIT";

		private const string STATE_SHOW = "PG_SHOW";

		private static readonly int PARAM_HIDE = Animator.StringToHash("HIDE");

		private static readonly int PARAM_COMPLETE = Animator.StringToHash("COMPLETE");

		private static readonly int PARAM_REMINDER = Animator.StringToHash("REMINDER");

		private static readonly int PARAM_PROGRESS = Animator.StringToHash("PROGRESS");

		private static readonly int PARAM_MISSING_ITEM = Animator.StringToHash("MISSING_ITEM");

		private static readonly int PARAM_DONATION = Animator.StringToHash("DONATION");

		private static readonly int PARAM_TOO_FAR = Animator.StringToHash("TOO_FAR");

		[SerializeField]
		private Image _iconMissing;

		[SerializeField]
		private Animator _animator;

		[SerializeField]
		private TMP_Text _textDonation;

		/// <summary>
		/// Set together with the base _completed flag; OnUpdate stops working once both are true.
		/// </summary>
		private bool _complete;

		/// <summary>
		/// Remembers that the character was heading to an exhibit, so REMINDER fires once when that
		/// stops.
		/// </summary>
		private bool _wasMakingProgress;

		private BELLENO.Core.Addressables.SpriteAsyncOperationHandle _iconMissingAsyncOperation;

		private CharacterInstance _character;

		public override void Initialise(IStatusIconEmitter emitter, int priority)
		{
			base.Initialise(emitter, priority);
			this._character = emitter.GetFocusObject<CharacterInstance>();
			this._animator.SetBool(StatusIconPersonalGoal.PARAM_HIDE, !RoomVisibility.PersonalGoals);
		}

		public new void OnUpdate()
		{
			if (this.Emitter == null)
			{
				return;
			}
			if (this._completed && this._complete)
			{
				return;
			}
			CharacterInstance focusObject = this.Emitter.GetFocusObject<CharacterInstance>();
			// Rechecks the emitter's current focus rather than the cached _character.
			if (focusObject != null && focusObject.IsPersonalGoalMet())
			{
				this._completed = true;
				this._complete = true;
				this._wasMakingProgress = false;
				this._animator.SetTrigger(StatusIconPersonalGoal.PARAM_COMPLETE);
				return;
			}
			if (this._character != null && this._character.IsMovingToInteraction<ExhibitableInteraction>())
			{
				this._wasMakingProgress = true;
			}
			else if (this._wasMakingProgress)
			{
				this._wasMakingProgress = false;
				this._animator.SetTrigger(StatusIconPersonalGoal.PARAM_REMINDER);
			}
			// Runs on every update while the goal is open, so TOO_FAR or PROGRESS is triggered
			// again each time.
			if (this._character != null && !this.Emitter.CanPathfindToFocusObject())
			{
				this._animator.SetTrigger(StatusIconPersonalGoal.PARAM_TOO_FAR);
			}
			else
			{
				this._animator.SetTrigger(StatusIconPersonalGoal.PARAM_PROGRESS);
			}
		}

		public void Complete(int donation)
		{
			this._completed = true;
			this._complete = true;
			this._wasMakingProgress = false;
			// A donation of zero or less leaves the DONATION flag and its text untouched.
			if (donation > 0)
			{
				this._animator.SetBool(StatusIconPersonalGoal.PARAM_DONATION, true);
				this._textDonation.text = donation.ToString();
			}
			this._animator.SetTrigger(StatusIconPersonalGoal.PARAM_COMPLETE);
		}

		public override bool HasTimedOut()
		{
			return false;
		}
	}
}
