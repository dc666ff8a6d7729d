/*
 * Runtime state for one challenge schedule: the active challenge, its definition, a cooldown
 * counter, a count of running periods, the last challenge played and a list of weighted items. As
 * a MustCallDestroy subclass it exposes Destroy for teardown. CreateSaveData produces save data,
 * and Load restores from save data together with a list of active challenges. Update takes a time
 * delta, and OnNextDay and OnTimelineUpdated are public entry points.
 */
using System.Collections.Generic;
using JALTETOR.ObjectiveEvents;
using BELLENO.Core.Utils;

namespace JALTETOR
{
	public class ChallengeSchedule : MustCallDestroy
	{
		public Challenge ActiveChallenge
		{
			get
			{
				return null;
			}
		}

		public override void Destroy()
		{
		}

		public void Update(float timeDelta)
		{
		}

		private void Play()
		{
		}

		private void ResetCooldown(bool failed)
		{
		}

		private bool IsEnabled()
		{
			return default(bool);
		}

		private bool IsValid()
		{
			return default(bool);
		}

		public void OnNextDay()
		{
		}

		public void OnTimelineUpdated()
		{
		}

		private void OnChallengeCompleted(ChallengeCompleted e)
		{
		}

		public ChallengeSchedule_SaveData CreateSaveData()
		{
			return null;
		}

		public void Load(ChallengeSchedule_SaveData saveData, List<Challenge> activeChallengeList)
		{
		}

		/// <summary>
		/// The argument is a HashSet, so any definition stored there appears at most once.
		/// </summary>
		public void GetAvailableChallenges(HashSet<ChallengeDefinition> challenges)
		{
		}

		private Challenge _activeChallenge;

		private ChallengeScheduleDefinition _definition;

		private int _cooldown;

		private int _periodsRunning;

		private ChallengeDefinition _lastChallenge;

		/// <summary>
		/// Each element pairs an integer Weight with a ChallengeDefinition.
		/// </summary>
		private List<ChallengeScheduleDefinition.Item> _validChallengeItems;
	}
}
