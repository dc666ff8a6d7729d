using System;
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
    }

    public struct OnlineMetadataUniversity
    {
        public int Id;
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
    }

    public struct OnlineMetadataRemix
    {
        public OnlineRemixData[] Data;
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
