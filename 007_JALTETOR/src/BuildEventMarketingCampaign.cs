namespace JALTETOR
{
    /// <summary>
    /// Events of a room's marketing campaign.
    /// </summary>
    public static class BuildEventMarketingCampaign
    {
        /// <summary> The room's marketing campaign was cancelled. </summary>
        public struct CancelledEvent : IProjectCancelledEvent
        {
            public RoomInstance Room { get; set; }
        }
    }
}
