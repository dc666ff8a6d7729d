/*
 * Declares a directory in platform storage, with navigation, file and subdirectory creation and
 * lookup, and writability limits.
 */
namespace BELLENO.Core
{
	public interface IPlatformDirectoryInfo : IPlatformStorageInfo
	{
		IPlatformDirectoryInfo GetParent();

		bool IsWritable();

		int GetMaximumFileNameLength();

		string GetFullPath();

		IPlatformFileInfo CreateFile(string name);

		IPlatformFileInfo GetFile(string name);

		IPlatformFileInfo[] GetFiles();

		IPlatformFileInfo[] GetFiles(string searchPattern);

		IPlatformDirectoryInfo CreateSubDirectory(string name);

		IPlatformDirectoryInfo GetSubDirectory(string name);

		IPlatformDirectoryInfo[] GetDirectories();

		/// <summary>
		/// By default, this entry is resolved as a file by asking the parent for a file of the same
		/// name.
		/// </summary>
		IPlatformFileInfo ToFileInfo() => GetParent().GetFile(GetName());
	}
}
