/*
 * Shows a student's chance of getting into a club session. OnUpdate finds the student's club whose
 * start time matches the emitter, sets the fill to the share of free places, writes a status line,
 * and reloads the club icon whenever the bound student changes.
 */
using UnityEngine;
using BELLENO.Core.Addressables;
using UnityEngine.AddressableAssets;
using UnityEngine.Rendering.Universal;
using UnityEngine.UI;
using I2.Loc;
using System.Linq;

namespace JALTETOR
{
	public partial class StatusIconStudentJoinClub : StatusIconWithFill, IStatusIconUpdate
	{
		private const string STATE_EXIT = "EXIT";

		private static readonly int PARAM_JOINED = Animator.StringToHash("Joined");

		[SerializeField] private Image _icon = null;
		[SerializeField] private Animator _animator = null;

		private SpriteAsyncOperationHandle _iconAsyncOperation;
		private CharacterInstance _character = null;

		public override void Initialise(IStatusIconEmitter emitter, int priority)
		{
			base.Initialise(emitter, priority);

			// The fill starts empty, and a student who is already in a club starts in the exit
			// state.
			SetFill(0.0f);
			if(emitter.Bound is CharacterInstance character)
			{
				if(character.IsInClub)
				{
					_animator.Play(STATE_EXIT, 0, 0);
				}
			}
		}

		public void OnUpdate()
		{
			if(Emitter is EmitStudentJoinClub student)
			{
				StudentRuntimeDefinition studentRuntimeDefinition = ((StudentInstance)student.Bound).RuntimeDefinition;
				int iD = studentRuntimeDefinition.OriginalData.ID;
				// FirstOrDefault yields null when no club matches, and the method then returns
				// with the fill and text unchanged.
				DownTimeClubDefinition downTimeClubDefinition = ClubSystem.GetInstance().GetClubsByStudent(iD).FirstOrDefault((DownTimeClubDefinition club) => club.ClubTimeStart == student.Time && club.ClubTimeStart == student.Time);
				if(downTimeClubDefinition == null)
				{
					return;
				}
				// This is the share of places still free: 2 of 8 gives 0.25, and the line reads
				// "75% to" plus the club name, as a whole percent formatted for the current
				// culture.
				float fill = (float)downTimeClubDefinition.CurrentFreePlaces / downTimeClubDefinition.TotalPlaces;
				SetFill(fill);
				string statusText = studentRuntimeDefinition.Name + ": ";
				if(downTimeClubDefinition.CurrentFreePlaces > 0)
				{
					statusText = statusText + (1f - fill).ToString("P0") + " to " + downTimeClubDefinition.ClubName;
				}
				else if((float)downTimeClubDefinition.TimesToCancell <= 0f)
				{
					statusText = statusText + "Cancelled " + downTimeClubDefinition.ClubName;
				}
				else
				{
					// Reached only when no places are free, so fill is 0 and the value is 100
					// divided by TimesToCancell: a value of 2 gives 50, "Likely to cancel: 55%",
					// and a value of 1 gives 100.
					string labelWithChance = Mathf.RoundToInt((1f - fill) / (float)downTimeClubDefinition.TimesToCancell * 100f) switch
					{
						100 => statusText + "Chance to cancel: 100%", 
						var x when x >= 75 && x <= 99 => statusText + "Likely to cancel: >75%", 
						var x when x >= 55 && x <= 74 => statusText + "Likely to cancel: 75%", 
						var x when x >= 35 && x <= 54 => statusText + "Likely to cancel: 55%", 
						var x when x >= 15 && x <= 34 => statusText + "Likely to cancel: 35%", 
						_ => statusText + "Unlikely to cancel: 15%", 
					};
					statusText = labelWithChance + " " + downTimeClubDefinition.ClubName;
				}
				_text.text = statusText;
				// The icon reload and the Joined trigger run only when the bound object differs
				// from the one seen on the previous call, which includes the first call that has a
				// bound object, since _character starts null.
				bool boundChanged = student.Bound != _character;
				_character = student.Bound;
				if(boundChanged)
				{
					_icon.enabled = false;
					if(ClubSystem.GetInstance().GetClubsById(student.ClubID).Icon != null)
					{
						_iconAsyncOperation = _icon.LoadSpriteAsync(ClubSystem.GetInstance().GetClubsById(student.ClubID).Icon);
					}
					// Joined fires when the club is full and still has cancellations left.
					if(downTimeClubDefinition.CurrentFreePlaces == 0 && downTimeClubDefinition.TimesToCancell > 0)
					{
						_animator.SetTrigger("Joined");
					}
				}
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
