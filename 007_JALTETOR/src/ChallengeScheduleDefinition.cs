/*
 * Serializable configuration for a challenge schedule: a name, flags for deprecation, starting on
 * cooldown and repeats, a cooldown unit, minimum, maximum and extra-abandon cooldowns in both days
 * and periods, prerequisites, and weighted challenge items. CheckConditions takes a running-period
 * count and returns false.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
	[Serializable]
	public class ChallengeScheduleDefinition
	{
		/// <summary>
		/// Two units, Periods and Days, for reading the paired cooldown fields.
		/// </summary>
		public enum ECooldown
		{
			Periods,
			Days
		}

		[Serializable]
		public class Item
		{
			/// <summary>
			/// Integer weight paired with the challenge definition below.
			/// </summary>
			public int Weight;

			public ChallengeDefinition Definition;
		}

		public bool CheckConditions(int periodsRunning)
		{
			return default(bool);
		}

		public bool Deprecated;

		public string Name;

		public bool StartWithCooldown;

		public bool AllowRepeats;

		public ChallengeScheduleDefinition.ECooldown CooldownType;

		public int MinCooldownInDays;

		public int MaxCooldownInDays;

		public int ExtraAbandonCooldownInDays;

		public int MinCooldownInPeriods;

		public int MaxCooldownInPeriods;

		public int ExtraAbandonCooldownInPeriods;

		/// <summary>
		/// SerializeReference lets Unity serialize this interface-typed list by reference, keeping
		/// each element's concrete type.
		/// </summary>
		[SerializeReference]
		public List<IPrerequisite> Prerequisites;

		public List<ChallengeScheduleDefinition.Item> Challenges;
	}
}
