/*
 * Logs a user in through a hand-written enumerator: the first MoveNext builds RequestCoroutine and
 * later calls step it. The coroutine checks both credentials, posts them as a JSON body, waits for
 * the send and hands the finished request to HandleWebResponse. Progress and outcome share the
 * single flag field _status, which is read through HasStatus and HasAnyError.
 */
using System;
using System.Collections;
using Il2CppDummyDll;
using UnityEngine.Networking;

namespace GalmeVo;
  /// <summary>
  /// This class describes a process that logs in an User.
  /// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x200002B")]
public partial class LoginRequest : System.Collections.IEnumerator {

	/// <summary>
	/// Bit flags: validation ORs error bits in, then starting the send overwrites the whole value
	/// with Pending.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x40000E6")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
	private Status _status;

	[Il2CppDummyDll.TokenAttribute(Token = "0x40000E7")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
	private System.Collections.IEnumerator _coroutine;

	[Il2CppDummyDll.TokenAttribute(Token = "0x40000E8")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20")]
	private readonly ConnectionInfo _connectionInfo;

	[Il2CppDummyDll.TokenAttribute(Token = "0x40000E9")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x40")]
	private readonly string _usernameOrEmail;

	[Il2CppDummyDll.TokenAttribute(Token = "0x40000EA")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x48")]
	private readonly string _password;

	[Il2CppDummyDll.TokenAttribute(Token = "0x40000EB")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x50")]
	private string _createdUserToken;

	[Il2CppDummyDll.TokenAttribute(Token = "0x40000EC")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x58")]
	private int _userId;

	[Il2CppDummyDll.TokenAttribute(Token = "0x1700002C")]
	public object Current {
		[Il2CppDummyDll.TokenAttribute(Token = "0x600007C")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x47B5E60", Offset = "0x47B4860", VA = "0x1847B5E60", Slot = "5")]
		get {
			// Null before the first MoveNext, because no coroutine exists yet; during the send it
			// is the operation that SendWebRequest returned.
			return _coroutine?.Current;
		}
	}

	[Il2CppDummyDll.TokenAttribute(Token = "0x1700002D")]
	public bool HasAnyError {
		[Il2CppDummyDll.TokenAttribute(Token = "0x600007D")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x47B5EB0", Offset = "0x47B48B0", VA = "0x1847B5EB0")]
		get {
			// True if any of the nine error bits in AnyError is set; Pending and LoginSuccess lie
			// outside that mask, so a request still in flight reads false.
			return HasStatus(Status.AnyError);
		}
	}

	[Il2CppDummyDll.TokenAttribute(Token = "0x1700002E")]
	public string CreatedUserToken {
		[Il2CppDummyDll.TokenAttribute(Token = "0x600007E")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x7B7110", Offset = "0x7B5B10", VA = "0x1807B7110")]
		get {
			return _createdUserToken;
		}
	}

	/// <summary>
	/// The first call only creates the coroutine and returns true without running any of it, so
	/// validation and the send begin on the second call; later calls return the coroutine's own
	/// result, which is false once it has ended.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x6000080")]
	[Il2CppDummyDll.AddressAttribute(RVA = "0x47B60D0", Offset = "0x47B4AD0", VA = "0x1847B60D0", Slot = "4")]
	public bool MoveNext() {
		if (_coroutine != null)
			return _coroutine.MoveNext();

		_coroutine = RequestCoroutine();
		return true;
	}

	/// <summary>
	/// Does nothing: _coroutine is kept, so a finished instance cannot be rerun and a new attempt
	/// needs a new instance.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x6000081")]
	[Il2CppDummyDll.AddressAttribute(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000", Slot = "6")]
	public void Reset() {
	}

	/// <summary>
	/// True when the mask shares any bit with _status, not all of them. With _status =
	/// Error_Connection (2), HasStatus(AnyError) computes 2 &amp; 1534 = 2, which is nonzero, so
	/// true; HasStatus(None) is always false because anything AND 0 is 0.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x6000082")]
	[Il2CppDummyDll.AddressAttribute(RVA = "0x47B5AE0", Offset = "0x47B44E0", VA = "0x1847B5AE0")]
	public bool HasStatus(Status status) {
		return (_status & status) != Status.None;
	}

	[Il2CppDummyDll.TokenAttribute(Token = "0x6000083")]
	[Il2CppDummyDll.AddressAttribute(RVA = "0x47B6120", Offset = "0x47B4B20", VA = "0x1847B6120")]
	private System.Collections.IEnumerator RequestCoroutine() {
		// Both empty fields are reported at once, and nothing is sent.
		if (string.IsNullOrEmpty(_usernameOrEmail))
			_status |= Status.Error_UserUsernameEmpty;
		if (string.IsNullOrEmpty(_password))
			_status |= Status.Error_UserPasswordEmpty;
		if (HasAnyError)
			yield break;

		// Plain assignment clears the flags set above; this line is reached only when none of them
		// was an error, so nothing is lost.
		_status = Status.Pending;
		// With default settings, Newtonsoft takes the keys from the anonymous type, giving
		// {"UsernameOrEmail":...,"Password":...}.
		string body = Newtonsoft.Json.JsonConvert.SerializeObject(new { UsernameOrEmail = _usernameOrEmail, Password = _password });
		// Passes null for the token argument, where the refresh and verify requests pass
		// _userToken.
		UnityWebRequest request = RestAPI.CreatePostWebRequest(_connectionInfo, "api2", "user/login", null, body);
		// When driven as a Unity coroutine, execution resumes here once the web request has
		// completed.
		yield return request.SendWebRequest();
		// This method sets no flag after Pending; the finished request goes to HandleWebResponse,
		// and then the coroutine ends, so the next MoveNext returns false.
		HandleWebResponse(request);
	}


	[Il2CppDummyDll.TokenAttribute(Token = "0x200002C")]
	public enum Status : uint {
		[Il2CppDummyDll.TokenAttribute(Token = "0x40000EE")]
		None = 0u,
		[Il2CppDummyDll.TokenAttribute(Token = "0x40000EF")]
		Pending = 1u,
		[Il2CppDummyDll.TokenAttribute(Token = "0x40000F0")]
		Error_Connection = 2u,
		[Il2CppDummyDll.TokenAttribute(Token = "0x40000F1")]
		Error_DataProcessing = 4u,
		[Il2CppDummyDll.TokenAttribute(Token = "0x40000F2")]
		Error_UserExistsResponseInvalidJson = 8u,
		[Il2CppDummyDll.TokenAttribute(Token = "0x40000F3")]
		Error_ErrorResponseInvalidJson = 16u,
		[Il2CppDummyDll.TokenAttribute(Token = "0x40000F4")]
		Error_UserPasswordEmpty = 32u,
		[Il2CppDummyDll.TokenAttribute(Token = "0x40000F5")]
		Error_UserUsernameEmpty = 64u,
		[Il2CppDummyDll.TokenAttribute(Token = "0x40000F6")]
		Error_UserDoesNotExistOrLoginFailed = 128u,
		[Il2CppDummyDll.TokenAttribute(Token = "0x40000F7")]
		Error_TokenUserInvalid = 256u,
		[Il2CppDummyDll.TokenAttribute(Token = "0x40000F8")]
		Error_UnknownProtocolError = 1024u,
		[Il2CppDummyDll.TokenAttribute(Token = "0x40000F9")]
		LoginSuccess = 2147483648u,
		/// <summary>
		/// 2 + 4 + 8 + 16 + 32 + 64 + 128 + 256 + 1024 = 1534, every error member of this enum.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x40000FA")]
		AnyError = 1534u,
	}

	/// <summary>
	/// Field names are matched to the JSON keys by name, so renaming a field breaks the mapping.
	/// </summary>
	[System.Serializable]
	[Il2CppDummyDll.TokenAttribute(Token = "0x200002D")]
	private class UserExistsResponseJson {
		[Il2CppDummyDll.TokenAttribute(Token = "0x40000FB")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
		public string Created;

		[Il2CppDummyDll.TokenAttribute(Token = "0x40000FC")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
		public int Id_User;
	}

	[System.Serializable]
	[Il2CppDummyDll.TokenAttribute(Token = "0x200002E")]
	private class ErrorResponseJson {
		[Il2CppDummyDll.TokenAttribute(Token = "0x40000FD")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
		public BrokenRuleJson[] ErrorMessages;
	}

	[System.Serializable]
	[Il2CppDummyDll.TokenAttribute(Token = "0x200002F")]
	private class BrokenRuleJson {
		[Il2CppDummyDll.TokenAttribute(Token = "0x40000FE")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
		public string ErrorMessage;
	}
}
