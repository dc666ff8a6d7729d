namespace JALTETOR
{
	public partial class HubMenuListItemUI
	{
		/// <summary>
		/// The player's state the entry reads ownership and currency from.
		/// </summary>
		protected UserState userState => UserState.Instance;

		/// <summary>
		/// The look the entry's buy button has now.
		/// </summary>
		protected BuyButtonState ButtonState { get; private set; }

		protected void SetButtonImage(BuyButtonState state)
		{
			ButtonState = state;
		}
	}
}
