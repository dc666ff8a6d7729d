using System;
using BELLENO.Core.VersionNumbering;

namespace JALTETOR;

public class SaveUpload
{
	public class SaveTransferInfo
	{
		public VersionNumber newestCareer;

		public VersionNumber newestSandox;

		public VersionNumber newestTemplate;

		public int PCOnlySettings;
	}

	/// <summary>
	/// Marked serializable and holds only strings, unlike SaveTransferInfo's VersionNumber and int
	/// fields.
	/// </summary>
	[Serializable]
	public struct SaveMetadata
	{
		public string GameVersion;

		public string NewestCareerVersion;

		public string NewestSandboxVersion;

		public string NewestTemplateVersion;

		public string PCOnlySettings;
	}

	private GalmeVoManager _manager;

	/// <summary>
	/// Reusable byte storage, held for the lifetime of each SaveUpload instance.
	/// </summary>
	private byte[] _buffer;

	/// <summary>
	/// The credentials the last login handed over for writing the save to the online vault.
	/// </summary>
	public string AccessToken { get; private set; }

	public string VaultPassword { get; private set; }

	public string Jwt { get; private set; }

	/// <summary>
	/// Keeps the login's credentials for the save upload; the coroutine ends at once.
	/// </summary>
	public System.Collections.IEnumerator WriteToSave(string accessToken, string vaultPassword, string jwt)
	{
		AccessToken = accessToken;
		VaultPassword = vaultPassword;
		Jwt = jwt;
		yield break;
	}
}
