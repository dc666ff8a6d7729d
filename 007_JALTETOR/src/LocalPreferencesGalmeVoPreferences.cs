/*
 * Holds sign-in strings and a cached unlock list, and saves them in the preferences file only as
 * one encoded string, built the same way as the community unlocks. Three StoredValue fields,
 * userName, userToken and refreshToken, are mirrored into the login info: WriteBackLoginInfo
 * copies them in before encoding, and ReadInLoginInfo pushes the decoded values back out. The
 * other three StoredValue fields are not part of that encoded block.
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
		public class GalmeVoPreferences : ISerialisationCallbacks
		{
			public GalmeVoPreferences()
			{
				_loginInfo = LoginInfo.Default;
			}

			[SerialisedProperty]
			private string _data;

			/// <summary>
			/// Reads the encoded block on first use when _loginInfo is null; otherwise it returns
			/// the current info.
			/// </summary>
			private LoginInfo loginInfo
			{
				get
				{
					if (_loginInfo != null)
					{
						return _loginInfo;
					}

					ReadInLoginInfo();
					return _loginInfo;
				}
			}

			public string loginToken
			{
				get
				{
					return loginInfo.loginToken;
				}
				set
				{
					loginInfo.loginToken = value;
				}
			}

			public List<UnlockableName> cachedUnlocks => loginInfo.cachedUnlocks;

			public void WriteBackLoginInfo()
			{
				if (_loginInfo == null)
				{
					_data = null;
					return;
				}

				// Copies the current stored values in first, so the encoded block holds them
				// rather than whatever was last read.
				_loginInfo.userName = userName.StringValue;
				_loginInfo.userToken = userToken.StringValue;
				_loginInfo.refreshToken = refreshToken.StringValue;

				var jsonSerializer = new DataContractJsonSerializer(typeof(LoginInfo));
				var ms = new MemoryStream();
				using (GZipStream zipStream = new GZipStream(ms, CompressionMode.Compress, true))
				{
					jsonSerializer.WriteObject(zipStream, _loginInfo);
				}

				var bytes = ms.ToArray();
				ObfuscationHelper.Transform(bytes);

				_data = Convert.ToBase64String(bytes);
			}

			private void ReadInLoginInfo()
			{
				// Create default if we don't have any data to load in.
				if (string.IsNullOrWhiteSpace(_data))
				{
					_loginInfo = LoginInfo.Default;
					return;
				}

				var jsonSerializer = new DataContractJsonSerializer(typeof(LoginInfo));
				var readbackMemoryStream = new MemoryStream();
				try
				{
					var bytes = Convert.FromBase64String(_data);
					ObfuscationHelper.Transform(bytes);

					var ms = new MemoryStream(bytes);
					using (GZipStream zipStream = new GZipStream(ms, CompressionMode.Decompress, true))
					{
						zipStream.CopyTo(readbackMemoryStream);
					}

					readbackMemoryStream.Seek(0, SeekOrigin.Begin);

					_loginInfo = (LoginInfo)jsonSerializer.ReadObject(readbackMemoryStream);
					// Pushes the decoded strings out to the stored values; if an earlier step
					// throws, the catch resets only the login info and leaves the stored values as
					// they were.
					userName.SetValue(_loginInfo.userName);
					userToken.SetValue(_loginInfo.userToken);
					refreshToken.SetValue(_loginInfo.refreshToken);
				}
				catch (Exception e)
				{
					Debug.LogException(e);
					Debug.LogWarning("Failed to read prefs, resetting prefs");
					_loginInfo = LoginInfo.Default;
				}
			}

			[Serializable]
			private class LoginInfo
			{
				public static LoginInfo Default => new LoginInfo()
				{
				};
				public string loginToken;
				public string userName;
				public string userToken;
				public string refreshToken;
				public List<UnlockableName> cachedUnlocks = new List<UnlockableName>();
			}

			private static readonly int Seed = CreateHashSeed("GalmeVoPreferences");
			private static readonly ObfuscationHelper ObfuscationHelper = new ObfuscationHelper(Seed);

			private LoginInfo _loginInfo;

			/// <summary>
			/// A loaded block replaces the default login info that the constructor set.
			/// </summary>
			public void OnAfterDeserialiseInstance() => ReadInLoginInfo();

			public void OnBeforeSerialiseInstance() { }

			public void OnAfterSerialiseInstance() { }

			public readonly StoredValue userName = new StoredValue();

			public readonly StoredValue userToken = new StoredValue();

			public readonly StoredValue refreshToken = new StoredValue();

			public readonly StoredValue jwtToken = new StoredValue();

			public readonly StoredValue internalTesterPerm = new StoredValue();

			public readonly StoredValue launcherDevToolsAccess = new StoredValue();

			/// <summary>
			/// Clears every stored value and the login info.
			/// </summary>
			public void DeleteAll()
			{
				// Blanks all six stored values and drops the encoded block; a later SaveToFile
				// still encodes the default info, so the file ends up with empty sign-in fields
				// rather than no block at all.
				foreach (StoredValue value in new[] { userName, userToken, refreshToken, jwtToken, internalTesterPerm, launcherDevToolsAccess })
				{
					value.SetValue("");
				}

				_data = null;
				_loginInfo = LoginInfo.Default;
			}

			/// <summary>
			/// One stored preference, read as a string or as a byte (a flag is stored as 1 or 0).
			/// </summary>
			public class StoredValue
			{
				public string StringValue { get; private set; } = "";

				public byte ByteValue { get; private set; }

				/// <summary>
				/// A null string is stored as empty, and ByteValue goes back to 0 even when the
				/// text is "1".
				/// </summary>
				public void SetValue(string value)
				{
					StringValue = value ?? "";
					ByteValue = 0;
				}

				/// <summary>
				/// So true reads back as StringValue "1" with ByteValue 1, and false as "0" with 0.
				/// </summary>
				public void SetValue(bool value)
				{
					ByteValue = value ? (byte)1 : (byte)0;
					StringValue = ByteValue.ToString();
				}
			}
		}
	}
}
