/*
 * Declares the storage areas a platform offers, each as a file manager, plus path-based lookup and
 * flags for path length and mod.io storage.
 */
namespace BELLENO.Core
{
	public interface IPlatformStorage
	{
		IPlatformFileManager GetCacheStorage();

		IPlatformFileManager GetSaveStorage();

		IPlatformFileManager GetDebugStorage();

		IPlatformFileManager GetLocalStorage();

		IPlatformFileManager GetFileManagerForPath(string path);

		bool UseReducedFilePathLengths();

		bool ModIOStorageRequiresExplicitCreate();

		bool ModIOStorageExists();
	}
}
