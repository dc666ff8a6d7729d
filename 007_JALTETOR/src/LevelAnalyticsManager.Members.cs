using BELLENO.Core.Analytics;

namespace JALTETOR
{
    public partial class LevelAnalyticsManager
    {
        /// <summary>
        /// Reports a room joining or leaving the campus, with the campus's room data.
        /// </summary>
        private void SendIndividualRoomLevelUpData(RoomInstance room)
        {
            var gameEvent = AnalyticsGameEvent.Send("Learning")
                .Add("RoomLevelUpData", true)
                .AddLevelHeader(_level, _metagame)
                .AddGameDate(true, true, true, true);
            AddIndividualRoomsData(ref gameEvent);
        }

        /// <summary> Reports the level's objectives met. </summary>
        private void SendLevelCompleteData()
        {
            AnalyticsGameEvent.Send("presence")
                .Add("LevelComplete", true)
                .AddLevelHeader(_level, _metagame)
                .AddGameDate(true, true, true, true);
        }

        /// <summary> Reports the level failed. </summary>
        private void SendLevelFailedData()
        {
            AnalyticsGameEvent.Send("presence")
                .Add("LevelFailed", true)
                .AddLevelHeader(_level, _metagame)
                .AddGameDate(true, true, true, true);
        }
    }
}
