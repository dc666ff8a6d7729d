namespace JALTETOR
{
    /// <summary>
    /// The look of a buy button in a hub menu list.
    /// </summary>
    public enum BuyButtonState
    {
        ListButton_Locked,
        ListButton_Unlocked,
        ListButton_Selected,
        ListButton_UnLocked_BehindChallenge,
        ListButton_UnLocked_Placed,
    }
}
