namespace JALTETOR
{
    /// <summary>
    /// An item fed into another item (an input), with the money it gives back when sold.
    /// </summary>
    public class SecondaryItemInstance
    {
        public int RefundCost;

        /// <summary>
        /// The refund; the multipliers and upgrades do not change an input's refund.
        /// </summary>
        public int GetRefundCost(bool allowSellMultiplier, float sellMultiplier, int upgradeLevel, int upgradeCount) => RefundCost;
    }
}
