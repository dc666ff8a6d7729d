namespace JALTETOR
{
	/// <summary>
	/// The names of the events listened to through <see cref="GlobalMessenger"/>.
	/// </summary>
	public static class Messages
	{
		public static class StudentEvents
		{
			public const string ClubJoined = "StudentEvents.ClubJoined";
		}
	}
}
