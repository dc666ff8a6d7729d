using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// One result of a challenge: the score reached and the category it falls in.
    /// </summary>
    public struct ChallengeModeScore
    {
        /// <summary>
        /// The trophy colour shown for each category.
        /// </summary>
        public static readonly Dictionary<ChallengeModeScoreCategory, Color> s_scoreCategoryColor = new Dictionary<ChallengeModeScoreCategory, Color>
        {
            { ChallengeModeScoreCategory.Fail, Color.grey },
            { ChallengeModeScoreCategory.Bronze, new Color(0.8f, 0.5f, 0.2f) },
            { ChallengeModeScoreCategory.Silver, new Color(0.75f, 0.75f, 0.75f) },
            { ChallengeModeScoreCategory.Gold, new Color(1f, 0.84f, 0f) },
        };

        public int Data;

        public ChallengeModeScoreCategory Category;

        public string PlayerName;
        public int Score;
        public float UnlockPercentData;
        public int RoomCount;
        public int Rating;
        public int Students;
        public int StudentsPassed;
        public int StudentsGraduated;
        public float CorrectCoursesPercent;
        public float FailedCoursesPercent;
        public float WellbeingPercent;
        public float CashPercent;
        public float MinPassingPercentage;

        public ChallengeModeScore(int data)
        {
            Data = data;
            Category = ChallengeModeScoreCategory.Fail;
        }

        /// <summary> When in the timeline the score was made. </summary>
        public TimelinePoint TimelineInfo;

        /// <summary> The campus's money at the end. </summary>
        public FinanceResult FinanceData;

        public struct TimelinePoint
        {
            public int Year;
            public int Month;
            public int Period;
        }

        public struct FinanceResult
        {
            public int FinalBalance;
        }
    }
}
