using System;
using System.IO;
using System.Text;
using Steamworks;

namespace BELLENO.Core
{
	/// <summary>
	/// One of the user's Steam Cloud files, named by its '/'-separated path.
	/// </summary>
	public class SteamworksFileInfo : IPlatformFileInfo
	{
		private string _path;

		public SteamworksFileInfo(string path)
		{
			_path = path;
		}

		public string GetName() { return _path.Substring(_path.LastIndexOf('/') + 1); }

		public string GetDebugName() { return "SteamCloud:/" + _path; }

		public bool Exists() { return SteamRemoteStorage.FileExists(_path); }

		public IPlatformDirectoryInfo GetParent()
		{
			int slash = _path.LastIndexOf('/');
			return new SteamworksDirectoryInfo(slash < 0 ? "" : _path.Substring(0, slash));
		}

		public string GetExtension() { return Path.GetExtension(_path); }

		/// <summary>The text is kept in memory and written to Steam Cloud when the writer is closed.</summary>
		public StreamWriter CreateText() { return new StreamWriter(new WriteOnCloseStream(Write)); }

		public Stream OpenRead() { return new MemoryStream(Load(), false); }

		public Stream OpenWrite() { return new WriteOnCloseStream(Write); }

		public string ReadAllText()
		{
			using (StreamReader reader = new StreamReader(OpenRead(), Encoding.UTF8)) return reader.ReadToEnd();
		}

		public void WriteAllText(string contents) { Write(new UTF8Encoding(false).GetBytes(contents)); }

		public byte[] Load()
		{
			byte[] data = new byte[SteamRemoteStorage.GetFileSize(_path)];
			int read = SteamRemoteStorage.FileRead(_path, data, data.Length);
			if (read != data.Length) throw new IOException("Could not read " + GetDebugName());
			return data;
		}

		public void Delete() { SteamRemoteStorage.FileDelete(_path); }

		/// <summary>Steam Cloud cannot rename, so the file is copied to the new name and the old one deleted.</summary>
		public void Rename(string newName)
		{
			byte[] data = Load();
			string newPath = _path.Substring(0, _path.LastIndexOf('/') + 1) + newName;
			Write(newPath, data);
			Delete();
			_path = newPath;
		}

		public long GetSize() { return SteamRemoteStorage.GetFileSize(_path); }

		private void Write(byte[] data) { Write(_path, data); }

		private static void Write(string path, byte[] data)
		{
			if (!SteamRemoteStorage.FileWrite(path, data, data.Length)) throw new IOException("Could not write SteamCloud:/" + path);
		}

		/// <summary>A memory stream that hands its bytes on once, when it is closed.</summary>
		private class WriteOnCloseStream : MemoryStream
		{
			private Action<byte[]> _onClose;

			public WriteOnCloseStream(Action<byte[]> onClose)
			{
				_onClose = onClose;
			}

			protected override void Dispose(bool disposing)
			{
				Action<byte[]> onClose = _onClose;
				_onClose = null;
				if (disposing && onClose != null) onClose(ToArray());
				base.Dispose(disposing);
			}
		}
	}
}
