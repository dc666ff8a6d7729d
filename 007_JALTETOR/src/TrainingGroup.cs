namespace JALTETOR
{
	/// <summary>
	/// A group of staff being trained together, and the session it runs.
	/// </summary>
	public class TrainingGroup
	{
		public SessionRef _sessionInstance = new SessionRef();

		/// <summary> The group's session, once one has started. </summary>
		public class SessionRef
		{
			public TrainingSessionInstance Session;

			public bool TryGetSessionInstance(out TrainingSessionInstance session)
			{
				session = Session;
				return session != null;
			}
		}
	}
}
