/*
 * Shows a staff member's training progress. Initialise stores the bound staff and their campus
 * state. Each OnUpdate then looks up the training and academy data by the emitter's IDs, sets the
 * fill to the remaining share of time to reward and shows the level of the skill being trained.
 */
using System;
using System.Linq;
using UnityEngine;
using BELLENO.Core.Addressables;
using UnityEngine.AddressableAssets;
using UnityEngine.Rendering.Universal;
using UnityEngine.UI;
using I2.Loc;
using TMPro;

namespace JALTETOR
{
	public class StatusIconTraining : StatusIconWithFill, IStatusIconUpdate
	{
		private static readonly string StateExit = "EXIT";

		private static readonly int ParamShow = Animator.StringToHash("Show");
		private static readonly int ParamCancel = Animator.StringToHash("Cancel");

		[SerializeField] private Image _icon = null;
		[SerializeField] private TMP_Text _level = null;

		[SerializeField] private Animator _animator = null;

		private StaffInstance _staff;
		private CampusState _campusState;
		private SpriteAsyncOperationHandle _iconOperationHandle;

		public override void Initialise(IStatusIconEmitter emitter, int priority)
		{
			base.Initialise(emitter, priority);

			SetFill(0.0f);
			// Staff who already have a quick action start in the exit state; _staff and
			// _campusState stay null when the bound object isn't staff.
			if(emitter.Bound is StaffInstance staff)
			{
				if(staff.QuickAction != StaffQuickActionCode.None)
				{
					_animator.Play(StateExit, 0, 0);
				}
				_staff = staff;
				_campusState = staff.freedomCampus.GetCampusState();
			}
		}

		public override void OnVisible(IStatusIconEmitter emitter)
		{
			base.OnVisible(emitter);
			if(Emitter is EmitTraining training)
			{
				// Any exception from these lookups, such as one from a null campus state, is
				// caught and logged as a warning instead of propagating.
				try
				{
					TrainingAcademyData trainingAcademyData = _campusState.TrainingAcademyState.FirstOrDefault((TrainingAcademyData x) => x.Id == training.TrainingAcademyId);
					TrainingData trainingData = _campusState.TrainingState.FirstOrDefault((TrainingData x) => x.Id == training.TrainingId);
					AssetReference trainingStaffTrainingIcon = TrainingAcademyLibrary.Instance.TrainingStaffTrainingIcon;
				}
				catch(Exception)
				{
					Debug.LogWarning("No training program was found (ID: " + training.TrainingId + ").");
				}
			}
		}

		public void OnUpdate()
		{
			if(!(Emitter is EmitTraining training))
			{
				return;
			}
			try
			{
				TrainingAcademyData trainingAcademyData = _campusState.TrainingAcademyState.FirstOrDefault((TrainingAcademyData x) => x.Id == training.TrainingAcademyId);
				TrainingData trainingData = _campusState.TrainingState.FirstOrDefault((TrainingData x) => x.Id == training.TrainingId);
				StaffRuntimeDefinition staffRuntimeDefinition = _staff.RuntimeDefinition;
				// A reward time of 100 with a counter of 25 gives 0.75. A missing training entry
				// leaves trainingData null, the access throws here, and the catch logs a warning.
				float value = ((float)trainingData.TotalTimeToReward - trainingData.TimeToRewardCounter) / (float)trainingData.TotalTimeToReward;
				SetFill(value);
				_level.text = staffRuntimeDefinition.GetLevel(trainingData.SelectedSkillToSharpen).ToString();
			}
			catch
			{
				Debug.LogWarning("No training program was found (ID: " + training.TrainingId + ").");
			}
		}

		/// <summary>
		/// SetComplete and SetCancelled both do nothing while the icon isn't known.
		/// </summary>
		public void SetComplete()
		{
			if(IsKnown)
			{
				SetFill(1.0f);
			}
		}

		public void SetCancelled()
		{
			if(IsKnown)
			{
				_animator.SetTrigger(ParamCancel);
			}
		}

		public override bool HasTimedOut()
		{
			return false;
		}

		public override void Destroy()
		{
			base.Destroy();
		}
	}
}
