namespace JALTETOR
{
    /// <summary>
    /// Settings of items and rooms: the sell-and-focus objective and the refund boost it gives.
    /// </summary>
    public class GameItemsConfig
    {
        public LevelObjective SellAndFocusObjective;

        /// <summary> Added to rooms' refund multiplier while that objective is current. </summary>
        public float RoomRefundBoost;
    }
}
