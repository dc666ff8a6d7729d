// Stand-in for Steamworks.NET's SteamRemoteStorage, not the real one: only the members this project calls.
using System;
using System.IO;
using System.Linq;

namespace Steamworks
{
	/// <summary>
	/// The user's Steam Cloud files for this game, kept in a folder of this machine: by default
	/// SteamRemoteStorage/&lt;app id&gt;/&lt;account&gt; under the user's local app-data (or the temp
	/// folder when there is none); Folder sets another. File names may hold '/' for subfolders.
	/// </summary>
	public static class SteamRemoteStorage
	{
		private static string _folder;

		public static string Folder
		{
			get
			{
				if (_folder != null) return _folder;
				string appData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
				if (string.IsNullOrEmpty(appData)) appData = Path.GetTempPath();
				return Path.Combine(appData, "SteamRemoteStorage", SteamAPI.AppId.ToString(), (SteamUser.GetSteamID().m_SteamID & 0xFFFFFFFF).ToString());
			}
			set { _folder = value; }
		}

		private static string PathOf(string pchFile)
		{
			return Path.Combine(Folder, pchFile.Replace('/', Path.DirectorySeparatorChar));
		}

		public static bool FileWrite(string pchFile, byte[] pvData, int cubData)
		{
			string path = PathOf(pchFile);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			using (FileStream stream = File.Create(path))
			{
				stream.Write(pvData, 0, cubData);
			}
			return true;
		}

		/// <summary>Reads up to cubDataToRead bytes into pvData; returns how many were read (0 if there is no such file).</summary>
		public static int FileRead(string pchFile, byte[] pvData, int cubDataToRead)
		{
			string path = PathOf(pchFile);
			if (!File.Exists(path)) return 0;
			using (FileStream stream = File.OpenRead(path))
			{
				int total = 0, read;
				while (total < cubDataToRead && (read = stream.Read(pvData, total, cubDataToRead - total)) > 0) total += read;
				return total;
			}
		}

		public static bool FileExists(string pchFile)
		{
			return File.Exists(PathOf(pchFile));
		}

		public static bool FileDelete(string pchFile)
		{
			string path = PathOf(pchFile);
			if (!File.Exists(path)) return false;
			File.Delete(path);
			return true;
		}

		public static int GetFileSize(string pchFile)
		{
			string path = PathOf(pchFile);
			return File.Exists(path) ? (int)new FileInfo(path).Length : 0;
		}

		public static int GetFileCount()
		{
			return AllFiles().Length;
		}

		/// <summary>The iFile-th file (in name order) and its size; an empty name when out of range.</summary>
		public static string GetFileNameAndSize(int iFile, out int pnFileSizeInBytes)
		{
			string[] files = AllFiles();
			pnFileSizeInBytes = 0;
			if (iFile < 0 || iFile >= files.Length) return "";
			pnFileSizeInBytes = GetFileSize(files[iFile]);
			return files[iFile];
		}

		private static string[] AllFiles()
		{
			if (!Directory.Exists(Folder)) return new string[0];
			return Directory.GetFiles(Folder, "*", SearchOption.AllDirectories)
				.Select(path => Path.GetRelativePath(Folder, path).Replace(Path.DirectorySeparatorChar, '/'))
				.OrderBy(name => name, StringComparer.Ordinal)
				.ToArray();
		}
	}
}
