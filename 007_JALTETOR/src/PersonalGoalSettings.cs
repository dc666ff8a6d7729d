/*
 * Serializable tuning for how soon the next goal comes, in days, and a cooldown in months.
 */
using System;

namespace JALTETOR
{
  [Serializable]
	public struct PersonalGoalSettings
	{
    public float NextGoalMinDays;
    public float NextGoalMaxDays;
    public float CoolDownInMonths;
	}
}
