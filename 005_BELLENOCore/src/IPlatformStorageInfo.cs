/*
 * Declares what files and directories share: a name, a debug name and existence.
 */
namespace BELLENO.Core
{
	public interface IPlatformStorageInfo
	{
		string GetName();

		string GetDebugName();

		bool Exists();
	}
}
