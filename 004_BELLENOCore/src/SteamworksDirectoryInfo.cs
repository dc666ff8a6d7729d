using System.Collections.Generic;
using System.IO.Enumeration;
using System.Linq;
using Steamworks;

namespace BELLENO.Core
{
	/// <summary>
	/// A folder of the user's Steam Cloud files: the files whose names start with its path and a '/'.
	/// The root's path is empty.
	/// </summary>
	public class SteamworksDirectoryInfo : IPlatformDirectoryInfo
	{
		private readonly string _path;

		public SteamworksDirectoryInfo(string path)
		{
			_path = (path ?? "").Replace('\\', '/').Trim('/');
		}

		private string Prefix => _path.Length == 0 ? "" : _path + "/";

		public string GetName() { return _path.Substring(_path.LastIndexOf('/') + 1); }

		public string GetDebugName() { return "SteamCloud:/" + _path; }

		/// <summary>The root always exists; another folder exists while a file is in it.</summary>
		public bool Exists() { return _path.Length == 0 || NamesUnder().Any(); }

		public IPlatformDirectoryInfo GetParent()
		{
			if (_path.Length == 0) return null;
			int slash = _path.LastIndexOf('/');
			return new SteamworksDirectoryInfo(slash < 0 ? "" : _path.Substring(0, slash));
		}

		public bool IsWritable() { return true; }

		/// <summary>Steam Cloud's limit on the length of a file name.</summary>
		public int GetMaximumFileNameLength() { return 260; }

		public string GetFullPath() { return _path; }

		public IPlatformFileInfo CreateFile(string name)
		{
			IPlatformFileInfo file = GetFile(name);
			file.WriteAllText("");
			return file;
		}

		public IPlatformFileInfo GetFile(string name) { return new SteamworksFileInfo(Prefix + name); }

		public IPlatformFileInfo[] GetFiles() { return GetFiles("*"); }

		public IPlatformFileInfo[] GetFiles(string searchPattern)
		{
			return NamesUnder().Where(n => n.IndexOf('/') < 0 && FileSystemName.MatchesSimpleExpression(searchPattern, n))
				.Select(n => (IPlatformFileInfo)new SteamworksFileInfo(Prefix + n)).ToArray();
		}

		public IPlatformDirectoryInfo CreateSubDirectory(string name) { return GetSubDirectory(name); }

		public IPlatformDirectoryInfo GetSubDirectory(string name) { return new SteamworksDirectoryInfo(Prefix + name); }

		public IPlatformDirectoryInfo[] GetDirectories()
		{
			return NamesUnder().Where(n => n.IndexOf('/') > 0).Select(n => n.Substring(0, n.IndexOf('/'))).Distinct()
				.Select(n => (IPlatformDirectoryInfo)new SteamworksDirectoryInfo(Prefix + n)).ToArray();
		}

		/// <summary>Names, relative to this folder, of the Steam Cloud files in it and in its subfolders.</summary>
		private IEnumerable<string> NamesUnder()
		{
			int count = SteamRemoteStorage.GetFileCount();
			for (int i = 0; i < count; i++)
			{
				string name = SteamRemoteStorage.GetFileNameAndSize(i, out int _);
				if (name.StartsWith(Prefix, System.StringComparison.Ordinal)) yield return name.Substring(Prefix.Length);
			}
		}
	}
}
