namespace JALTETOR
{
	/// <summary>
	/// The indicator shown during a long load, and its state.
	/// </summary>
	public static class LongLoadingIndicator
	{
		public enum LoadingStatus
		{
			NotActive,
			Active,
			Finishing,
			Idle
		}

		private static LoadingStatus _status = LoadingStatus.NotActive;
		private static bool _exists;

		public static void SetLoadingStatus(LoadingStatus status)
		{
			_exists = true;
			_status = status;
		}

		/// <summary>
		/// The indicator's state; false when no indicator has been set up.
		/// </summary>
		public static bool GetCurrentLoadingStatus(out LoadingStatus status)
		{
			status = _status;
			return _exists;
		}
	}
}
