using System.IO;

namespace BELLENO.Core
{
	/// <summary>
	/// A single file in platform storage, with text, byte and stream access.
	/// </summary>
	public interface IPlatformFileInfo : IPlatformStorageInfo
	{
		IPlatformDirectoryInfo GetParent();

		string GetExtension();

		StreamWriter CreateText();

		Stream OpenRead();

		/// <summary>
		/// A stream that writes the file anew (its old content is dropped).
		/// </summary>
		Stream OpenWrite();

		string ReadAllText();

		void WriteAllText(string contents);

		byte[] Load();

		void Delete();

		void Rename(string newName);

		long GetSize();
	}
}
