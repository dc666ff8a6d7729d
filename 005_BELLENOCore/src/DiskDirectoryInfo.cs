using System.IO;
using System.Linq;

namespace BELLENO.Core
{
	/// <summary>
	/// A folder on this machine's disk.
	/// </summary>
	public class DiskDirectoryInfo : IPlatformDirectoryInfo
	{
		private readonly string _path;

		public DiskDirectoryInfo(string path)
		{
			// Stored as an absolute path, so a later change of the working directory does not move
			// this object.
			_path = Path.GetFullPath(path);
		}

		/// <summary>
		/// Trimming first makes a path that ends in a separator still give its last folder name.
		/// </summary>
		public string GetName() { return Path.GetFileName(Path.TrimEndingDirectorySeparator(_path)); }

		public string GetDebugName() { return _path; }

		public bool Exists() { return Directory.Exists(_path); }

		public IPlatformDirectoryInfo GetParent()
		{
			// Null at a root. Trimming keeps a trailing separator from giving back this folder as
			// its own parent.
			DirectoryInfo parent = Directory.GetParent(Path.TrimEndingDirectorySeparator(_path));
			return parent == null ? null : new DiskDirectoryInfo(parent.FullName);
		}

		/// <summary>
		/// Checks only the read-only attribute, not access rights.
		/// </summary>
		public bool IsWritable() { return !new DirectoryInfo(_path).Attributes.HasFlag(FileAttributes.ReadOnly); }

		/// <summary>The file name limit of the common desktop file systems.</summary>
		public int GetMaximumFileNameLength() { return 255; }

		public string GetFullPath() { return _path; }

		public IPlatformFileInfo CreateFile(string name)
		{
			// Creates the file, or truncates an existing one to zero length, and disposes the
			// stream so the file is not left open.
			File.Create(Path.Combine(_path, name)).Dispose();
			return GetFile(name);
		}

		public IPlatformFileInfo GetFile(string name) { return new DiskFileInfo(Path.Combine(_path, name)); }

		public IPlatformFileInfo[] GetFiles() { return GetFiles("*"); }

		public IPlatformFileInfo[] GetFiles(string searchPattern)
		{
			// A missing folder lists as empty rather than throwing.
			if (!Exists()) return new IPlatformFileInfo[0];
			return Directory.GetFiles(_path, searchPattern).Select(f => (IPlatformFileInfo)new DiskFileInfo(f)).ToArray();
		}

		public IPlatformDirectoryInfo CreateSubDirectory(string name)
		{
			// Also makes any missing parent folders. An existing folder is left as it is.
			Directory.CreateDirectory(Path.Combine(_path, name));
			return GetSubDirectory(name);
		}

		public IPlatformDirectoryInfo GetSubDirectory(string name) { return new DiskDirectoryInfo(Path.Combine(_path, name)); }

		public IPlatformDirectoryInfo[] GetDirectories()
		{
			if (!Exists()) return new IPlatformDirectoryInfo[0];
			return Directory.GetDirectories(_path).Select(d => (IPlatformDirectoryInfo)new DiskDirectoryInfo(d)).ToArray();
		}
	}
}
