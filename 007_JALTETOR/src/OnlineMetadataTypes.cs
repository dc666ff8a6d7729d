using System;
using System.Collections.Generic;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace JALTETOR
{
    #region OnlineMetadataTypes
    /// <summary>
    /// Wraps raw ticks in a long so the time survives Unity serialization, which cannot store
    /// DateTime.
    /// </summary>
    [Serializable]
    public sealed class OnlineDateTime
    {
        [SerializeField] public long Ticks;
    }

    /// <summary>
    /// Used as the name of the online file; renaming a value changes the file it maps to.
    /// </summary>
    public enum OnlineFileName
    {
        Metadata
    }
    public class OnlineHeader
    {
        public int Version;
        /// <summary>
        /// Stored as a long, in the same units as OnlineDateTime ticks.
        /// </summary>
        public long LastUpdateTime;
    }
    public struct OnlineMetadataMetagame
    {
        public string FoundationName;
        public int Prestige;
        public int Stars;
        public int Kudosh;
        /// <summary>
        /// Kept alongside FoundationName so the filtered name can be shown to other players while
        /// the original stays intact.
        /// </summary>
        public string CensoredFoundationName;
        /// <summary>
        /// Names of the custom theme, weather and balloon the player made, empty when none.
        /// </summary>
        public string CustomThemeName;
        public string CustomWeatherName;
        public string CustomBalloonName;
        /// <summary>
        /// Totals over the player's universities, as the leaderboards rank them.
        /// </summary>
        public int HappyCouples;
        public float Beauty;
        public int Populace;
        public float Reputation;

        /// <summary>
        /// Totals rebuilt from the universities alone: their stars and their students.
        /// </summary>
        public OnlineMetadataMetagame(List<OnlineMetadataUniversity> univs) : this()
        {
            Update(univs);
        }

        public void Update(List<OnlineMetadataUniversity> univs)
        {
            Stars = 0;
            Populace = 0;
            foreach (OnlineMetadataUniversity univ in univs)
            {
                Stars += univ.StarCount;
                Populace += univ.StudentCount;
            }
        }
    }

    public class OnlineMetadataUniversity
    {
        public int Id;
        /// <summary>
        /// The level the university was played on.
        /// </summary>
        public int LevelID;
        public float Happiness;
        public int Level;
        public float PassRate;
        public float AvgAst;
        public int StudentCount;
        public long YearProfit;
        public int TeacherCount;
        public int JanitorCount;
        public int AssistantCount;
        public int StarCount;
        /// <summary>
        /// Cash and YearProfit are long to allow totals beyond the int range.
        /// </summary>
        public long Cash;
        public OnlineCourseData[] CoursesData;
        public float XPProgress;
        /// <summary>
        /// The university's academic score, as its leaderboard ranks it.
        /// </summary>
        public int AcademicEro;

        public OnlineMetadataUniversity()
        {
        }

        public OnlineMetadataUniversity(LevelLiteConfig level)
        {
            LevelID = level.UniqueID;
        }

        /// <summary>
        /// Refreshes the university's figures from the campus being played; the entry
        /// keeps what it holds.
        /// </summary>
        public void Update()
        {
        }
    }

    public class OnlineMetadataRemix
    {
        public OnlineRemixData[] Data;
        /// <summary>
        /// The player's name and continent, as shown with the remix scores.
        /// </summary>
        public string Username;
        public string ContinentName;
        /// <summary>
        /// How many continents the player has completed, as last reported.
        /// </summary>
        public int CompletedContinents;

        /// <summary>
        /// The player's remix score for each continent, by the continent's label.
        /// </summary>
        public Dictionary<string, OnlineRemixData> ContData = new Dictionary<string, OnlineRemixData>();

        /// <summary>
        /// Takes the best score of each challenge from the save and the completed continent count.
        /// </summary>
        public void Update(ChallengeModeScoreSaveData saveData, int completedContinents)
        {
            CompletedContinents = completedContinents;
            if (saveData?.Scores == null)
                return;
            List<OnlineRemixData> data = new List<OnlineRemixData>();
            foreach (KeyValuePair<int, ChallengeModeScore> score in saveData.Scores)
            {
                data.Add(new OnlineRemixData { RemixLevelID = score.Key, Score = score.Value.Score });
            }
            Data = data.ToArray();
        }
    }

    /// <summary>
    /// RemixScoreType is stored as an int, not an enum, so the online format does not depend on
    /// enum layout.
    /// </summary>
    public struct OnlineRemixData
    {
        public int RemixLevelID;
        public int RemixScoreType;
        public int Score;
    }
    #endregion // OnlineMetadataTypes
}
