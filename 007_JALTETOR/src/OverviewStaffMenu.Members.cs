using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The game state, staff records, balance limits, text and audio the staff overview reads.
    /// </summary>
    public partial class OverviewStaffMenu
    {
        /// <summary>
        /// Sixty creates each of its parts when it is constructed, so none of the references
        /// reached through _sixty is null.
        /// </summary>
        private readonly Sixty _sixty = new Sixty();

        /// <summary>
        /// Focus follows _isActive alone.
        /// </summary>
        private bool IsFocused => _isActive;

        private void OnScreenPushed()
        {
        }

        public class Sixty
        {
            public readonly Refs refs = new Refs();
            public readonly Hq hq = new Hq();
            public readonly Balance balance = new Balance();
            public readonly Loca loca = new Loca();
            public readonly Audio audio = new Audio();
        }

        public class Refs
        {
            public readonly State state = new State();
            public readonly AudioManager audioManager = new AudioManager();
        }

        public class State
        {
            /// <summary>
            /// PreviousState starts as None, the first GameState value.
            /// </summary>
            public DatumEntry.GameState PreviousState;
        }

        public class AudioManager
        {
            public readonly InputModeManager inputModeManager = new InputModeManager();
        }

        public class InputModeManager
        {
            public readonly List<HubMenuInputPrompt.PromptData> Prompts = new List<HubMenuInputPrompt.PromptData>();

            /// <summary>
            /// This appends, so earlier prompts stay and a list passed twice is added twice.
            /// </summary>
            public void AddPromptData(List<HubMenuInputPrompt.PromptData> prompts) => Prompts.AddRange(prompts);
        }

        public class Hq
        {
            public readonly NotificationManager notificationManager = new NotificationManager();
            public readonly AllStaff allStaff = new AllStaff();
            public readonly StaffCounts staff = new StaffCounts();
            public readonly StaffMetrics staffMetrics = new StaffMetrics();
        }

        public class NotificationManager
        {
            public readonly List<Notification> NotificationInstances = new List<Notification>();
        }

        public class Notification
        {
            /// <summary>
            /// Definition starts as a new NotificationDefinition but can be replaced.
            /// </summary>
            public NotificationDefinition Definition = new NotificationDefinition();
            public readonly List<int> relatedStaffIds = new List<int>();
        }

        public class NotificationDefinition
        {
            public ENotificationType NotificationType;
        }

        public class AllStaff
        {
            public readonly List<StaffInstance> AllStaffInstances = new List<StaffInstance>();
        }

        /// <summary>
        /// Staff counts of the selected district.
        /// </summary>
        public class StaffCounts
        {
            /// <summary>
            /// The counts are set from outside, and the getters below return them unchanged.
            /// </summary>
            public int Teachers;
            public int Assistants;
            public int Janitors;
            public int All;
            public int Pupils;

            public int NumTeachersFilteredByDistrict() => Teachers;
            public int NumAssistantsFilteredByDistrict() => Assistants;
            public int NumJanitorsFilteredByDistrict() => Janitors;
            public int NumAllStaffFilteredByDistrict() => All;
            /// <summary>
            /// Zero teachers gives 0 rather than a division by zero. For example, 120 pupils and 8
            /// teachers give 15.
            /// </summary>
            public float TeacherPupilRatioFilteredByDistrict() => Teachers == 0 ? 0f : (float)Pupils / Teachers;
        }

        public class StaffMetrics
        {
            /// <summary>
            /// There is one district-wide average per staff status. StaffTensions holds the
            /// matching maximums.
            /// </summary>
            public float DistrictOverallStaffHappiness;
            public float DistrictOverallStaffEnergy;
            public float DistrictOverallStaffHealth;
            public float DistrictOverallStaffHunger;
            public float DistrictOverallStaffThirst;
            public float DistrictOverallStaffToilet;
            public float DistrictOverallStaffHygiene;
            public float DistrictOverallStaffAttractiveness;
            public float DistrictOverallStaffTemperature;
            public float DistrictOverallStaffPrestige;
            public float DistrictOverallStaffValue;
            public float DistrictOverallStaffTraining;
            public float DistrictOverallStaffPersonalGoalValue;
        }

        public class Balance
        {
            public readonly StaffTensions staffTensions = new StaffTensions();
        }

        public class StaffTensions
        {
            /// <summary>
            /// These are upper bounds per staff status, set from outside.
            /// </summary>
            public float happinessMax;
            public float energyMax;
            public float healthMax;
            public float satietyMax;
            public float hydrationMax;
            public float toiletMax;
            public float hygieneMax;
            public float attractivenessMax;
            public float temperatureMax;
            public float prestigeMax;
            public float valueMax;
            public float trainingMax;
            public float personalGoalMax;
        }

        public class Loca
        {
            public string GetUiString(string key) => key.Translate();
        }

        public class Audio
        {
            /// <summary>
            /// The callback runs at once. A null callback is skipped.
            /// </summary>
            public void OnAnimatorPlay(Action onPlay) => onPlay?.Invoke();
        }

        public static class DatumEntry
        {
            public enum GameState
            {
                None,
                ExitLevelSummary
            }
        }

        /// <summary>
        /// Raised when a UI screen is pushed on top.
        /// </summary>
        public static class UIScreen
        {
            public static event Action onScreenPushed;

            /// <summary>
            /// This only raises onScreenPushed. With no subscribers, nothing happens.
            /// </summary>
            public static void Push() => onScreenPushed?.Invoke();
        }

        /// <summary>
        /// Sets labels to the text of their localization keys.
        /// </summary>
        public static class BELLENOLocalization
        {
            /// <summary>
            /// This overwrites the label's text with the translation on every call.
            /// </summary>
            public static void Add(TMP_Text label, string key) => label.text = key.Translate();
        }

        private static class OverviewUtils
        {
            public static int GetDistributionIndex(StaffInstance staff, EStaffStatusType statusType) => 0;

            public static Color GetDistributionColour(int index) => Color.white;
        }
    }
}
