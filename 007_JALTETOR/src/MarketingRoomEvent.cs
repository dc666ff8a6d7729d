namespace JALTETOR
{
    /// <summary>
    /// A room event that runs a marketing campaign in one room.
    /// </summary>
    public class MarketingRoomEvent
    {
        public int RoomID;

        public MarketingCampaign Campaign;
    }
}
