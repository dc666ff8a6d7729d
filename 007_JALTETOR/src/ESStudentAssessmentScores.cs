/*
 * Computes a student's effective assessment time for a course and turns class time into experience
 * scores. The public GetEffectiveAssessmentTime overloads read schedule singletons to find how far
 * into the year the schedule is. They then pass that to a private overload, which measures time on
 * course over a summer or full-year window and weights it by consultation and time-on-course
 * factors. CalculateScore feeds the shared static OutcomeScore into its bonus multiplier.
 */
using System.Runtime.InteropServices;
using JALTETOR;
using Unity.Entities;
using Unity.Mathematics;
using UnityEngine;

namespace JALTETOR
{
	public class ESStudentAssessmentScores : SystemBase
	{
		/// <summary>
		/// Static and shared by every CalculateScore call; it adds directly to the bonus
		/// multiplier, so 0.2 adds 0.2 to it.
		/// </summary>
		public static float OutcomeScore = 0f;

		private ComponentDataFromEntity<ECCourse> _cfeCourse;

		protected override void OnCreate()
		{
		}

		protected override void OnUpdate()
		{
		}

		public static float GetEffectiveAssessmentTime(ECCourse ecCourse, ECStudent ecStudent)
		{
			float timeOnCourseSecs;
			float timeInMedicalConsultationFactor;
			float timeOnCourseFactor;
			return GetEffectiveAssessmentTime(ecCourse, ecStudent, out timeOnCourseSecs, out timeInMedicalConsultationFactor, out timeOnCourseFactor);
		}

		public static float GetEffectiveAssessmentTime(ECCourse ecCourse, ECStudent ecStudent, out float timeOnCourseSecs, out float timeInMedicalConsultationFactor, out float timeOnCourseFactor)
		{
			float secondsPerYear = 31536000f;
			ESScheduleDateRange eSScheduleDateRange = EntityManagerQuery.GetSingleton<ESScheduleDateRange>();
			// Takes a 365-day year minus NumberOfPeriods periods multiplied by
			// PeriodAtBeginningOfWeek1.
			float secondsIntoYear = secondsPerYear - (float)eSScheduleDateRange.NumberOfPeriods * EntityManagerQuery.GetSingleton<ESScheduleConstants>().PeriodDurationInSeconds * (float)eSScheduleDateRange.PeriodAtBeginningOfWeek1;
			return GetEffectiveAssessmentTime(ecCourse, ecStudent, eSScheduleDateRange.IsSummerBreak, secondsIntoYear, eSScheduleDateRange.NumberOfPeriods, EntityManagerQuery.GetSingleton<ESScheduleConstants>().PeriodDurationInSeconds, out timeOnCourseSecs, out timeInMedicalConsultationFactor, out timeOnCourseFactor);
		}

		private static float GetEffectiveAssessmentTime(ECCourse ecCourse, ECStudent ecStudent, bool bIsSummerBreak, float secondsIntoYear, float academicPeriodsPerYear, float periodDurationInSeconds, out float timeOnCourseSecs, out float timeInMedicalConsultationFactor, out float timeOnCourseFactor)
		{
			float secondsPerYear = 31536000f;
			global::XPConstants xPConstants = ESConstantDatabase.ConstantDatabase.Singleton.XPConstants;
			float effectiveTime = 0f;
			float windowSeconds = 0f;
			float num4 = 0f;
			// A negative TimeOnCourseSince or a false TimeOnCourseComponent skips measuring and
			// returns zero for the result and every out value.
			if (ecStudent.TimeOnCourseSince >= 0 && ecStudent.TimeOnCourseComponent)
			{
				if (bIsSummerBreak)
				{
					int summerBreakPeriods = 12;
					// Overflow beyond twelve periods per academic period; each started block adds
					// one period. Example: 4 periods of 100 s give 4800; at 5000 s, overflow 200,
					// ceil(200/1200)=1, window 13×100=1300 s; negative overflow keeps twelve.
					float overflowSeconds = secondsIntoYear - academicPeriodsPerYear * periodDurationInSeconds * summerBreakPeriods;
					int extraPeriods = math.max(0, (int)math.ceil(overflowSeconds / (periodDurationInSeconds * (float)summerBreakPeriods)));
					float summerWindowSeconds = (summerBreakPeriods + extraPeriods) * periodDurationInSeconds;
					effectiveTime = ecStudent.CalculateTimeOnCourse(summerWindowSeconds, ecCourse.StartOfYearForAssessmentInSeconds, CourseType.IsAssessmentType(ecCourse.Type));
					windowSeconds = summerWindowSeconds;
				}
				else
				{
					// effectiveTime is still zero here, so the window is the whole 365-day year.
					windowSeconds = secondsPerYear - effectiveTime;
					effectiveTime = ecStudent.CalculateTimeOnCourse(windowSeconds, ecCourse.StartOfYearForAssessmentInSeconds, CourseType.IsAssessmentType(ecCourse.Type));
				}
				timeOnCourseSecs = effectiveTime;
				// Runs from 0.5 with no consultation time to 1 at or above the divider; half the
				// divider gives 0.75.
				float medicalConsultationFactor = (timeInMedicalConsultationFactor = Mathf.Clamp(ecStudent.TimeInMedicalConsultation / xPConstants.TimeInMedicalConsultationDivider, 0f, 1f) * 0.5f + 0.5f);
				// Either 1 or 0, so below TimeOnCourse1 the weighted time is zero.
				float courseTimeFactor = (timeOnCourseFactor = ((!(ecStudent.TimeOnCourseComponent && ecStudent.TimeOnCourse >= xPConstants.TimeOnCourse1)) ? 0f : 1f));
				float weightedTime = effectiveTime * medicalConsultationFactor * courseTimeFactor;
				// An XPMultiplierLerp of 0 keeps the raw time on course, and 1 uses the fully
				// weighted time.
				effectiveTime = math.lerp(effectiveTime, weightedTime, ecCourse.XPMultiplierLerp);
				// The upper bound is the window length, floored at zero.
				ecStudent.TimeOnCourse = Mathf.Clamp(ecStudent.TimeOnCourse, ecStudent.TimeOnCourseSince, math.max(0f, windowSeconds));
				return effectiveTime;
			}
			timeInMedicalConsultationFactor = 0f;
			timeOnCourseFactor = 0f;
			timeOnCourseSecs = 0f;
			return 0f;
		}

		public static float CalculateScore([In] ref XPLevel xpLevel, [In] ref ECCourse course, float timeInClass, float minTotalTime, out float totalXP, out float totalTime, out float bonusXP, out float averageXPPerSecond)
		{
			return CalculateScoreInternal(ref xpLevel, ref course, timeInClass, minTotalTime, OutcomeScore, out totalXP, out totalTime, out bonusXP, out averageXPPerSecond);
		}

		private static float CalculateScoreInternal([In] ref XPLevel xpLevel, [In] ref ECCourse course, float timeInClass, float minTotalTime, float outcomeScore, out float totalXP, out float totalTime, out float bonusXP, out float averageXPPerSecond)
		{
			// minTotalTime is a floor. Example: XP 2, XPMultiplier 1.5, XPBonusPercentage 0.1,
			// outcome 0, 30 s in class, 60 s minimum give totalTime 60, multiplier 1.1, totalXP
			// 198, return 3.3.
			totalTime = math.max(timeInClass, minTotalTime);
			float bonusMultiplier = 1f + course.XPBonusPercentage + outcomeScore;
			totalXP = xpLevel.XP * course.XPMultiplier * totalTime * bonusMultiplier;
			bonusXP = totalXP * course.XPMultiplier * course.XPBonusPercentage;
			averageXPPerSecond = xpLevel.XP * course.XPMultiplier * bonusMultiplier;
			// For nonzero totalTime this equals averageXPPerSecond, since totalTime cancels.
			return totalXP / totalTime;
		}
	}
}
