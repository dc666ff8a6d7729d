/*
 * Extension methods that append shared header fields to an AnalyticsGameEvent and return the same
 * event, so they chain after Add calls. AddLevelHeader derives a numeric level ID, a start-state
 * label, the campus identity and a metagame type string; AddGameDate copies chosen parts of the
 * current timeline's date.
 */
using System;
using JALTETOR.CampusEvents;
using BELLENO.Core.Analytics;
using UnityEngine;

namespace JALTETOR
{
    public static class AnalyticsGameEventEx
    {
        public static AnalyticsGameEvent AddLevelHeader(this AnalyticsGameEvent gameEvent, Level level, Metagame metagame)
        {
            Debug.Assert(level != null);
            // A non-zero LevelBaseKey wins. Otherwise a '[' after the first character means the
            // text between the first bracket character and the next is parsed, so "Campus[12]"
            // splits into "Campus", "12", "" and gives 12. With no '[' or one at index 0, the
            // content path's hash is used.
            int levelID = level.LevelBaseKey != 0 ? level.LevelBaseKey
                : level.Key.contentPath.IndexOf('[') > 0 ? int.Parse(level.Key.contentPath.Split('[',']')[1]) : level.Key.contentPath.GetHashCode();


            var levelType = level.GetLevelType().ToString();
            // A build goal or an IBuiltStateGettable level forces the built label, which the
            // campus-to-story mapping below leaves alone.
            if (level.Objectives.OneStarGoal is BuildGoal || level is IBuiltStateGettable)
            {
                levelType = MapBuilder.LevelTypeEnum.built.ToString();
            }

            if (levelType == Level.LevelType.campus.ToString())
                levelType = Level.LevelType.story.ToString();

            gameEvent
                .Add("LevelID", levelID)
                .Add("StartState", levelType)
                .Add("Campus_Name", level.Identity)
                .Add("MetaGameType", MetaGameUtil.GetMetagameTypeString(metagame));
            return gameEvent;
        }

        public static AnalyticsGameEvent AddGameDate(this AnalyticsGameEvent gameEvent, bool addYear, bool addMonths, bool addPeriods, bool addDays)
        {
            // Seems fairly frivolous that we need these but game analytics request 'ideally' it
            var timeline = Levels.CurrentTimeline;
            if (timeline != null)
            {
                if (addYear)
                {
                    gameEvent.Add("Year", timeline.Year);
                }

                if (addMonths)
                {
                    gameEvent.Add("Month", timeline.Month);
                }

                if (addPeriods)
                {
                    gameEvent.Add("Period", timeline.Period);
                }

                if (addDays)
                {

                    // Year is padded to four digits and day to two, so year 12 becomes 0012 and
                    // day 5 becomes 05.
                    gameEvent.Add("Date", $"{timeline.Year:D4}-{timeline.Month:D2}-{timeline.Day:D2}");
                }
            }

            return gameEvent;
        }
    }
}
