using System.IO;

namespace BELLENO.Core
{
	/// <summary>
	/// A storage area in a folder on this machine's disk. Writes go to disk at once, so there is no
	/// batch or journal to commit.
	/// </summary>
	public class DiskFileManager : IPlatformFileManager
	{
		private readonly string _rootPath;

		public DiskFileManager(string rootPath)
		{
			_rootPath = rootPath;
		}

		public void EndSaveCommandBatch() { }

		public IPlatformDirectoryInfo GetRootDirectory() { return new DiskDirectoryInfo(_rootPath); }

		public IPlatformDirectoryInfo GetDirectoryInfoForFolderPath(string path) { return new DiskDirectoryInfo(Path.Combine(_rootPath, path)); }

		public void CommitJournal() { }

		public bool IsPerformingASubmit() { return false; }

		/// <summary>A file can only be written once its folder exists on disk.</summary>
		public bool RequiresFolderCreation() { return true; }
	}
}
