using System.Collections.Generic;
using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// What the menus read about the running game: the player's save, the scene, the worlds and
    /// any competition under way.
    /// </summary>
    public static class ContextCache
    {
        /// <summary>
        /// The player's campus record: money, staff met, speech quality.
        /// </summary>
        public class CampusRecord
        {
            public long Money;

            public int SpeechQuality;

            public int SpeechQualityRibbon;

            public bool CanAfford(int amount) => Money >= amount;

            public bool HasMet(StaffInstance staff) => staff != null && staff.HasMet;

            public int GetSpeechQuality() => SpeechQuality;

            public int GetSpeechQualityRibbon() => SpeechQualityRibbon;

            public CampusState GetCampusState() => CampusState.Get();
        }

        /// <summary>
        /// Where the player is in the story's calendar.
        /// </summary>
        public class StoryRecord
        {
            public int CurrentFestivalWeek;

            public bool WeekFridayNight;

            public bool IsWeekFridayNight() => WeekFridayNight;
        }

        /// <summary>
        /// The festival's weeks, by level.
        /// </summary>
        public class FestivalRecord
        {
            public string GetWeekNiceNameOfLevel(int level) => (level + 1).ToString();
        }

        /// <summary>
        /// The player's save as the menus read it.
        /// </summary>
        public class PlayerSave
        {
            public CampusRecord Campus { get; } = new CampusRecord();

            public StoryRecord Story { get; } = new StoryRecord();

            public FestivalRecord Festival { get; } = new FestivalRecord();

            /// <summary>
            /// The time on the weekly clock, in hours.
            /// </summary>
            public float WeeklyTimeOfDay;

            private readonly HashSet<int> _unlockedQualifications = new HashSet<int>();

            public void SaveQualificationNowUnlocked(int qualificationId)
            {
                _unlockedQualifications.Add(qualificationId);
            }
        }

        /// <summary>
        /// The single components of the simulation, by type.
        /// </summary>
        public class UniversalQueryCache
        {
            private readonly Dictionary<System.Type, object> _singletons = new Dictionary<System.Type, object>();

            public T GetSingleton<T>() where T : struct
            {
                return _singletons.TryGetValue(typeof(T), out object value) ? (T)value : default;
            }
        }

        /// <summary>
        /// The worlds the game runs and the single components of its simulation.
        /// </summary>
        public class WorldsCache
        {
            public UniversalQueryCache UniversalQuery { get; } = new UniversalQueryCache();

            public IEnumerable<World> GetAllWorlds() => World.All;
        }

        /// <summary>
        /// A competition under way, with its entry fee.
        /// </summary>
        public class CompetitionInfo
        {
            public long ContestFee;
        }

        public static PlayerSave OnlinePlayerSave { get; } = new PlayerSave();

        public static SceneId CurrentScene { get; set; }

        public static WorldsCache EntityManager { get; } = new WorldsCache();

        /// <summary>
        /// The competition under way; null when there is none.
        /// </summary>
        public static CompetitionInfo NotebookCompetition { get; set; }
    }
}
