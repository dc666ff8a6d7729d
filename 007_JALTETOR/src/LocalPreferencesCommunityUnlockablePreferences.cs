/*
 * Keeps the cached unlock list in memory and stores it in the preferences file only as one encoded
 * string. WriteBackUnlockableInfo turns the list into JSON, gzips it, runs it through the seeded
 * byte transform and base64-encodes the result into _data. After the file is loaded,
 * OnAfterDeserialiseInstance runs these steps in reverse and falls back to an empty list on any
 * failure.
 */
using System;
using CalviZa;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization.Json;
using BELLENO.Core;
using UnityEngine;

namespace JALTETOR
{
	public partial class LocalPreferences
	{
		public class CommunityUnlockablePreferences : ISerialisationCallbacks
		{
			public CommunityUnlockablePreferences()
			{
				_info = UnlockablesInfo.Default;
			}

			/// <summary>
			/// Hands out the live list, so adding to it changes what the next write-back saves.
			/// </summary>
			public List<UnlockableName> CachedUnlocks => GetOrReadInfo().cachedUnlocks;

			private UnlockablesInfo GetOrReadInfo()
			{
				if (_info != null)
				{
					return _info;
				}

				ReadInUnlockableInfo();
				return _info;
			}

			public void WriteBackUnlockableInfo()
			{
				if (_info == null)
				{
					_data = null;
					return;
				}

				var jsonSerializer = new DataContractJsonSerializer(typeof(UnlockablesInfo));
				var ms = new MemoryStream();
				// leaveOpen keeps ms usable after the gzip stream is disposed; disposing that
				// stream is what flushes the compressed tail, so ToArray has to come after the
				// using block.
				using (GZipStream zipStream = new GZipStream(ms, CompressionMode.Compress, true))
				{
					jsonSerializer.WriteObject(zipStream, _info);
				}

				var bytes = ms.ToArray();
				ObfuscationHelper.Transform(bytes);

				_data = Convert.ToBase64String(bytes);
			}

			private void ReadInUnlockableInfo()
			{
				// Create default if we don't have any data to load in.
				if (string.IsNullOrWhiteSpace(_data))
				{
					_info = UnlockablesInfo.Default;
					return;
				}

				var jsonSerializer = new DataContractJsonSerializer(typeof(UnlockablesInfo));
				var readbackMemoryStream = new MemoryStream();
				try
				{
					// Reverses the write steps in the opposite order, and the same seeded
					// transform restores the original bytes. Bad base64, a damaged gzip stream or
					// unreadable JSON all land in the catch and reset the info to an empty list.
					var bytes = Convert.FromBase64String(_data);
					ObfuscationHelper.Transform(bytes);

					var ms = new MemoryStream(bytes);
					using (GZipStream zipStream = new GZipStream(ms, CompressionMode.Decompress, true))
					{
						zipStream.CopyTo(readbackMemoryStream);
					}

					// Rewinds because CopyTo leaves the position at the end, and the serialiser
					// reads from the current position.
					readbackMemoryStream.Seek(0, SeekOrigin.Begin);

					_info = (UnlockablesInfo)jsonSerializer.ReadObject(readbackMemoryStream);
				}
				catch (Exception e)
				{
					Debug.LogException(e);
					Debug.LogWarning("Failed to read prefs, resetting prefs");
					_info = UnlockablesInfo.Default;
				}
			}

			[Serializable]
			private class UnlockablesInfo
			{
				public static UnlockablesInfo Default => new UnlockablesInfo()
				{
				};

			    public List<UnlockableName> cachedUnlocks = new List<UnlockableName>();
			}

			private UnlockablesInfo _info;

			/// <summary>
			/// A loaded block replaces the default info that the constructor set.
			/// </summary>
			public void OnAfterDeserialiseInstance() => ReadInUnlockableInfo();

			public void OnBeforeSerialiseInstance() { }

			public void OnAfterSerialiseInstance() { }
			[SerialisedProperty]
			private string _data;

			private static readonly int Seed = CreateHashSeed("CommunityUnlockablePreferences");
			private static readonly ObfuscationHelper ObfuscationHelper = new ObfuscationHelper(Seed);
		}
	}
}
