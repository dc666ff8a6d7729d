namespace JALTETOR
{
	/// <summary>
	/// The state of the write-back of the player's online inventory, as the interface shows it.
	/// </summary>
	public static class UserInventoryInterface
	{
		public enum State
		{
			Idle,
			Uploading,
			InProgress,
			Complete,
		}

		public static State CurrentState { get; private set; }

		public static int Progress { get; private set; }

		public static int Pass { get; private set; }

		public static void SetUploadingState() => CurrentState = State.Uploading;

		public static void SetProgressState(int progress, int pass)
		{
			CurrentState = State.InProgress;
			Progress = progress;
			Pass = pass;
		}

		public static void SetCompleteState() => CurrentState = State.Complete;
	}
}
