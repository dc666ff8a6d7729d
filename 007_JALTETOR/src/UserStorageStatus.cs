namespace JALTETOR
{
	/// <summary>
	/// The state of the platform's user storage.
	/// </summary>
	public enum UserStorageStatus
	{
		OK,
		ERROR_CONNECT_FAIL
	}
}
