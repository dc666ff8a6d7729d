namespace BELLENO.Core
{
	/// <summary>
	/// Names of the notifications posted through NotificationCentre.
	/// </summary>
	public static class GlobalEvents
	{
		public static class Platform
		{
			public const string OverlayActive = "Platform.OverlayActive";

			public const string OnAuthSessionTicketFail = "Platform.OnAuthSessionTicketFail";

			public const string OnAuthSessionTicketSuccess = "Platform.OnAuthSessionTicketSuccess";
		}
	}
}
