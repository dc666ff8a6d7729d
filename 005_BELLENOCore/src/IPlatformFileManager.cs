/*
 * Declares one storage area's file manager: root directory, path lookup, save batching, journal
 * commits and submit state.
 */
namespace BELLENO.Core
{
	public interface IPlatformFileManager
	{
		void EndSaveCommandBatch();

		IPlatformDirectoryInfo GetRootDirectory();

		IPlatformDirectoryInfo GetDirectoryInfoForFolderPath(string path);

		void CommitJournal();

		bool IsPerformingASubmit();

		bool RequiresFolderCreation();
	}
}
