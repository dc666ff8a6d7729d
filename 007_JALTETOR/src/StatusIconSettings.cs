/*
 * Tuning values for in-world status icons: prefabs for room prestige level and class results,
 * display time and offsets, distances, and threshold values used for icon conditions.
 */
using System;

namespace JALTETOR;

[Serializable]
public struct StatusIconSettings
{
	public InWorldHudElement PrefabRoomPrestigeLevel;

	public float DisplayTimeClassResult;

	public InWorldHudElement PrefabClassResult;

	/// <summary>
	/// LowThreshold and HighThreshold are independent fields, and nothing here requires Low to be
	/// below High.
	/// </summary>
	public float LowThreshold;

	public float HighThreshold;

	public float ClubThreshold;

	public float HouseRatingLow;

	public float AssignmentTooFarDistance;

	public int MinAssessmentScoreWarningPeriod;

	public float WantsExtraTuitionThreshold;

	public float EnvironmentAttractiveThreshold;

	public float EnvironmentThermalComfortThreshold;

	public float WantsTrainingThreshold;

	public float WantsPayRiseThreshold;

	public float LessonSummaryDisplayOffset;

	public float SelfStudyWarningThreshold;

	public float PersonalGoalIconRedisplayTime;
}
