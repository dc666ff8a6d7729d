namespace BELLENO.Core
{
	/// <summary>
	/// Storage area on the user's Steam Cloud (remote storage). Each write goes to Steam at once, so
	/// there is no batch or journal to commit, and folders need no creating: they are the '/'-separated
	/// parts of the file names.
	/// </summary>
	public class SteamworksFileManager : IPlatformFileManager
	{
		public void EndSaveCommandBatch() { }

		public IPlatformDirectoryInfo GetRootDirectory() { return new SteamworksDirectoryInfo(""); }

		public IPlatformDirectoryInfo GetDirectoryInfoForFolderPath(string path) { return new SteamworksDirectoryInfo(path); }

		public void CommitJournal() { }

		public bool IsPerformingASubmit() { return false; }

		public bool RequiresFolderCreation() { return false; }
	}
}
