namespace JALTETOR
{
	/// <summary>
	/// The event-action state the action-event systems read and write besides the ids.
	/// </summary>
	public partial struct ECActionEvents
	{
		/// <summary>
		/// When and where the event action is scheduled; zero or less for both means the player
		/// drives it.
		/// </summary>
		public int Time;
		public int Coordinate;

		public float TimeSinceLastLook;

		/// <summary>
		/// True while the campus events are being gathered for scoring.
		/// </summary>
		public bool CachingEvents;

		/// <summary>
		/// The best event found by scoring and its score.
		/// </summary>
		public float CachedScore;
		public int CachedEventID;
		public int CachedEventReason;

		/// <summary>
		/// The campus events gathered for scoring; CachedEventID indexes into them.
		/// </summary>
		public NativeSlice<CampusEventInstance> CachedEvents;
	}
}
