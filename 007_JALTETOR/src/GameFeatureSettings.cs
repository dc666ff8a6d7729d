/*
 * Holds a feature flag for each Feature value in a static bool array, so every instance and
 * IsEnabled share the same flags. Enable and Disable change a flag, update the global dynamic
 * features and raise OnFeatureChanged. The save-restore variants do the same without the global
 * update. Other systems read flags through IsEnabled; FlammableManager, for instance, checks
 * AllowFires and DormitoryWarning.
 */
using System;
using BELLENO.Core;

namespace JALTETOR
{
	public partial class GameFeatureSettings : IGameSystem
	{
		/// <summary>
		/// Each value is an index into Enabled. Inserting a value shifts the index of every value
		/// after it.
		/// </summary>
		public enum Feature
		{
			Clubs,
			PersonalGoals,
			SelfStudyAssignments,
			MedicalCare,
			PastoralCare,
			BuyPlots,
			RandomTimetableSchedule,
			SellBuildings,
			ExpelStudents,
			DeclinePersonalGoalRequests,
			DeclineSelfStudyRequests,
			EnableExtraTuition,
			EndOfYearAwards,
			CourseManagement,
			StartYearButton,
			ReviewCoursesButton,
			EnableApplicantBoosts,
			EnableSelfStudyFailure,
			EnablePersonalGoalFailure,
			JoinClubs,
			DormitoryWarning,
			StartYearMenu,
			StartYearButtonEnabled,
			CourseManagementButtonEnabled,
			EnableUnlockedPersonalGoals,
			EnableUnlockedSelfStudy,
			EnableTrainingRequests,
			EnableMonthlyStatementClose,
			EnableInboxMoneySummary,
			UseDefaultMultiplierResearch,
			UseDefaultMultiplierTraining,
			UseDefaultMultiplierUpgrade,
			JobApplicantsUseAllQualifications,
			JobApplicantsUseFreeSlotCount,
			CourseManagementUpgradesEnabled,
			TimelineCalendar,
			ChallengeSchedules,
			BuyEmptyPlots,
			AdvisorObjectives,
			TimelineContinuesOnError,
			KudoshItemsVisible,
			AwardCoursePoints,
			ChallengesBudget,
			ChallengesEvents,
			ChallengesInspections,
			ChallengesInvaders,
			ChallengesStaffOnTour,
			ChallengesStudentCrazes,
			ChallengesOptionalObjectives,
			ChallengesDisasters,
			StudentsUnhappyTuitionFees,
			CharactersAffectedByTemperature,
			SpyManager,
			AllowLoan1,
			AllowLoan2,
			AllowLoan3,
			SellRooms,
			FireStaff,
			PlotCleansing,
			DisablePlotCleansingTutorial,
			PatientTreatment,
			EnablePatientSpawning,
			ChallengePatientEmergency,
			DisableCuredPatientResearchProjectAwards,
			AllowFires,
			AllowGhosts,
			EnableGhostTutorial,
			EnableFiresTutorial,
			EnableHelipadTutorial,
			Overlays,
			UnlockPins,
			/// <summary>
			/// Max sets the array length and must stay last; IsEnabled(Feature.Max) would index
			/// past the end of the array.
			/// </summary>
			Max
		}

		/// <summary>
		/// The array starts with every feature off.
		/// </summary>
		public static bool[] Enabled { get; } = new bool[(int)Feature.Max];

		private Feature[] _permanentFeatures;

		private Feature[] _globalDynamicFeatures;

		/// <summary>
		/// Raised only when a flag actually changes, with the feature and its new state.
		/// </summary>
		public Action<Feature, bool> OnFeatureChanged;

		public void Enable(Feature feature)
		{
			EnableInternal(feature, bUpdateGlobalFeatures: true);
		}

		public void Disable(Feature feature)
		{
			DisableInternal(feature, bUpdateGlobalFeatures: true);
		}

		/// <summary>
		/// Used while restoring a level save: the flag and event change, but the global dynamic
		/// features are left alone.
		/// </summary>
		public void OnLevelSaveRestoreEnable(Feature feature)
		{
			EnableInternal(feature, bUpdateGlobalFeatures: false);
		}

		public void OnLevelSaveRestoreDisable(Feature feature)
		{
			DisableInternal(feature, bUpdateGlobalFeatures: false);
		}

		private void EnableInternal(Feature feature, bool bUpdateGlobalFeatures)
		{
			// Enabling an enabled feature does nothing and raises no event; DisableInternal keeps
			// the same rule for disabling.
			if (!Enabled[(int)feature])
			{
				Enabled[(int)feature] = true;
				if (bUpdateGlobalFeatures)
				{
					SetGlobalDynamicGameFeatureEnabled(feature, bEnabled: true);
				}
				OnFeatureChanged?.Invoke(feature, arg2: true);
			}
		}

		private void DisableInternal(Feature feature, bool bUpdateGlobalFeatures)
		{
			if (Enabled[(int)feature])
			{
				Enabled[(int)feature] = false;
				if (bUpdateGlobalFeatures)
				{
					SetGlobalDynamicGameFeatureEnabled(feature, bEnabled: false);
				}
				OnFeatureChanged?.Invoke(feature, arg2: false);
			}
		}

		public static bool IsEnabled(Feature feature)
		{
			return Enabled[(int)feature];
		}

		/// <summary>
		/// Runs the special-case feature handling after a level save has been restored.
		/// </summary>
		public void OnPostLevelSaveRestore()
		{
			OnPostLevelSaveRestoreSpecialCaseFeatures();
		}

		public void Destroy()
		{
		}
	}
}
