using System.IO;

namespace BELLENO.Core
{
	/// <summary>
	/// A file on this machine's disk.
	/// </summary>
	public class DiskFileInfo : IPlatformFileInfo
	{
		private string _path;

		public DiskFileInfo(string path)
		{
			_path = Path.GetFullPath(path);
		}

		public string GetName() { return Path.GetFileName(_path); }

		public string GetDebugName() { return _path; }

		public bool Exists() { return File.Exists(_path); }

		public IPlatformDirectoryInfo GetParent() { return new DiskDirectoryInfo(Path.GetDirectoryName(_path)); }

		public string GetExtension() { return Path.GetExtension(_path); }

		public StreamWriter CreateText() { return File.CreateText(_path); }

		public Stream OpenRead() { return File.OpenRead(_path); }

		/// <summary>
		/// FileMode.Create truncates an existing file, so no old bytes remain past the new end.
		/// </summary>
		public Stream OpenWrite() { return File.Open(_path, FileMode.Create, FileAccess.Write); }

		public string ReadAllText() { return File.ReadAllText(_path); }

		public void WriteAllText(string contents) { File.WriteAllText(_path, contents); }

		public byte[] Load() { return File.ReadAllBytes(_path); }

		public void Delete() { File.Delete(_path); }

		/// <summary>Renames the file within its folder; this object then names the renamed file.</summary>
		public void Rename(string newName)
		{
			string newPath = Path.Combine(Path.GetDirectoryName(_path), newName);
			// File.Move throws if a file already has the new name. _path changes only after the
			// move succeeds.
			File.Move(_path, newPath);
			_path = newPath;
		}

		/// <summary>
		/// Throws if the file does not exist.
		/// </summary>
		public long GetSize() { return new FileInfo(_path).Length; }
	}
}
