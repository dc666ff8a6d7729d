/*
 * Checks a user token with a GET request, driven as an enumerator: the first MoveNext creates
 * RequestCoroutine and later calls step it. The coroutine marks the request Pending, sends a GET
 * with _userToken and no body, waits for it and passes the finished request to HandleWebResponse.
 * The outcome lives in the _status flags, where success and expiry are separate bits outside
 * AnyError. The tokens and user id are read through properties backed by writable fields.
 */
using System;
using System.Collections;
using Il2CppDummyDll;
using UnityEngine.Networking;

namespace GalmeVo;
  /// <summary>
  /// This class describes a process that verifies an User Token.
  /// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x200003C")]
public partial class VerifyTokenRequest : System.Collections.IEnumerator {

	/// <summary>
	/// _accessToken, _refreshToken and _userId are not readonly and RequestCoroutine never writes
	/// them; each is read through the property of matching name.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x4000135")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
	private string _accessToken;

	[Il2CppDummyDll.TokenAttribute(Token = "0x4000136")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
	private string _refreshToken;

	[Il2CppDummyDll.TokenAttribute(Token = "0x4000137")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20")]
	private Status _status;

	[Il2CppDummyDll.TokenAttribute(Token = "0x4000138")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x28")]
	private readonly ConnectionInfo _connectionInfo;

	/// <summary>
	/// The one token this request sends; it goes to the token argument of CreateGetWebRequest.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x4000139")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x48")]
	private readonly string _userToken;

	[Il2CppDummyDll.TokenAttribute(Token = "0x400013A")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x50")]
	private int _userId;

	[Il2CppDummyDll.TokenAttribute(Token = "0x400013B")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x58")]
	private System.Collections.IEnumerator _coroutine;

	[Il2CppDummyDll.TokenAttribute(Token = "0x1700003D")]
	public object Current {
		[Il2CppDummyDll.TokenAttribute(Token = "0x60000B1")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x47B7F70", Offset = "0x47B6970", VA = "0x1847B7F70", Slot = "5")]
		get {
			// Null before the first MoveNext; during the send it is the operation that
			// SendWebRequest returned.
			return _coroutine?.Current;
		}
	}

	[Il2CppDummyDll.TokenAttribute(Token = "0x1700003E")]
	public bool HasAnyError {
		[Il2CppDummyDll.TokenAttribute(Token = "0x60000B2")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x47B7FC0", Offset = "0x47B69C0", VA = "0x1847B7FC0")]
		get {
			// AnyError (126) leaves out VerifyTokenExpired, so an expired token reads false here;
			// check IsVerifyTokenExpired separately.
			return HasStatus(Status.AnyError);
		}
	}

	[Il2CppDummyDll.TokenAttribute(Token = "0x1700003F")]
	public bool IsVerifyTokenSuccessful {
		[Il2CppDummyDll.TokenAttribute(Token = "0x60000B3")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x47B7FD0", Offset = "0x47B69D0", VA = "0x1847B7FD0")]
		get {
			// Tests only bit 31 (2147483648); None, Pending, expiry and errors all read false.
			return HasStatus(Status.VerifyTokenSuccess);
		}
	}

	[Il2CppDummyDll.TokenAttribute(Token = "0x17000040")]
	public bool IsVerifyTokenExpired {
		[Il2CppDummyDll.TokenAttribute(Token = "0x60000B4")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x47B7FE0", Offset = "0x47B69E0", VA = "0x1847B7FE0")]
		get {
			// Tests bit 30 (1073741824), which lies outside AnyError, so this can be true while
			// HasAnyError is false.
			return HasStatus(Status.VerifyTokenExpired);
		}
	}

	[Il2CppDummyDll.TokenAttribute(Token = "0x17000041")]
	public int UserId {
		[Il2CppDummyDll.TokenAttribute(Token = "0x60000B5")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x7E3090", Offset = "0x7E1A90", VA = "0x1807E3090")]
		get {
			return _userId;
		}
	}

	[Il2CppDummyDll.TokenAttribute(Token = "0x17000042")]
	public string AccessToken {
		[Il2CppDummyDll.TokenAttribute(Token = "0x60000B6")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x7DEE00", Offset = "0x7DD800", VA = "0x1807DEE00")]
		get {
			return _accessToken;
		}
	}

	[Il2CppDummyDll.TokenAttribute(Token = "0x17000043")]
	public string RefreshToken {
		[Il2CppDummyDll.TokenAttribute(Token = "0x60000B7")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x7DF7E0", Offset = "0x7DE1E0", VA = "0x1807DF7E0")]
		get {
			return _refreshToken;
		}
	}

	/// <summary>
	/// The first call creates the coroutine and returns true without running it, so the GET starts
	/// on the second call; later calls return the coroutine's result, which is false once it is
	/// done.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x60000B9")]
	[Il2CppDummyDll.AddressAttribute(RVA = "0x47B8340", Offset = "0x47B6D40", VA = "0x1847B8340", Slot = "4")]
	public bool MoveNext() {
		if (_coroutine != null)
			return _coroutine.MoveNext();

		_coroutine = RequestCoroutine();
		return true;
	}

	/// <summary>
	/// Leaves _coroutine in place, so a finished instance cannot be restarted.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x60000BA")]
	[Il2CppDummyDll.AddressAttribute(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000", Slot = "6")]
	public void Reset() {
	}

	/// <summary>
	/// True when the mask shares any bit with _status. For example, _status = VerifyTokenExpired
	/// gives HasStatus(AnyError) = 1073741824 &amp; 126 = 0, which is false, while
	/// HasStatus(VerifyTokenExpired) is true.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x60000BB")]
	[Il2CppDummyDll.AddressAttribute(RVA = "0x47B8390", Offset = "0x47B6D90", VA = "0x1847B8390")]
	public bool HasStatus(Status status) {
		return (_status & status) != Status.None;
	}

	[Il2CppDummyDll.TokenAttribute(Token = "0x60000BC")]
	[Il2CppDummyDll.AddressAttribute(RVA = "0x47B83A0", Offset = "0x47B6DA0", VA = "0x1847B83A0")]
	private System.Collections.IEnumerator RequestCoroutine() {
		// Plain assignment clears any earlier flags, so HasAnyError reads false while the request
		// is out.
		_status = Status.Pending;
		// A GET, so no JSON body is built here; only _userToken is passed, as the token argument.
		UnityWebRequest request = RestAPI.CreateGetWebRequest(_connectionInfo, "api2", "user/verifytoken", _userToken);
		// When driven as a Unity coroutine, execution resumes here once the request has completed.
		yield return request.SendWebRequest();
		// Last step; after HandleWebResponse returns, the coroutine ends, so the next MoveNext
		// gives false.
		HandleWebResponse(request);
	}


	/// <summary>
	/// The bits from 1 to 64 match RefreshTokenRequest.Status; VerifyTokenExpired adds bit 30
	/// beside success on bit 31.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x200003D")]
	public enum Status : uint {
		[Il2CppDummyDll.TokenAttribute(Token = "0x400013D")]
		None = 0u,
		[Il2CppDummyDll.TokenAttribute(Token = "0x400013E")]
		Pending = 1u,
		[Il2CppDummyDll.TokenAttribute(Token = "0x400013F")]
		Error_Connection = 2u,
		[Il2CppDummyDll.TokenAttribute(Token = "0x4000140")]
		Error_DataProcessing = 4u,
		[Il2CppDummyDll.TokenAttribute(Token = "0x4000141")]
		Error_UnknownProtocolError = 8u,
		[Il2CppDummyDll.TokenAttribute(Token = "0x4000142")]
		Error_ErrorResponseInvalidJson = 16u,
		[Il2CppDummyDll.TokenAttribute(Token = "0x4000143")]
		Error_TokenInvalid = 32u,
		[Il2CppDummyDll.TokenAttribute(Token = "0x4000144")]
		Error_SuccessResponseInvalidJson = 64u,
		[Il2CppDummyDll.TokenAttribute(Token = "0x4000145")]
		VerifyTokenExpired = 1073741824u,
		[Il2CppDummyDll.TokenAttribute(Token = "0x4000146")]
		VerifyTokenSuccess = 2147483648u,
		/// <summary>
		/// 2 + 4 + 8 + 16 + 32 + 64 = 126, leaving out Pending, VerifyTokenExpired and
		/// VerifyTokenSuccess.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x4000147")]
		AnyError = 126u,
	}

	/// <summary>
	/// Field names are matched to the JSON keys. AccessToken, RefreshToken and Id_User line up with
	/// the AccessToken, RefreshToken and UserId properties, while ExpiresIn has no property in this
	/// class.
	/// </summary>
	[System.Serializable]
	[Il2CppDummyDll.TokenAttribute(Token = "0x200003E")]
	private class SuccessResponseJson {
		[Il2CppDummyDll.TokenAttribute(Token = "0x4000148")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
		public string AccessToken;

		[Il2CppDummyDll.TokenAttribute(Token = "0x4000149")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
		public string RefreshToken;

		[Il2CppDummyDll.TokenAttribute(Token = "0x400014A")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20")]
		public int Id_User;

		[Il2CppDummyDll.TokenAttribute(Token = "0x400014B")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x24")]
		public int ExpiresIn;
	}

	/// <summary>
	/// Holds an array of BrokenRuleJson entries, each carrying one ErrorMessage string.
	/// </summary>
	[System.Serializable]
	[Il2CppDummyDll.TokenAttribute(Token = "0x200003F")]
	private class ErrorResponseJson {
		[Il2CppDummyDll.TokenAttribute(Token = "0x400014C")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
		public BrokenRuleJson[] ErrorMessages;
	}

	[System.Serializable]
	[Il2CppDummyDll.TokenAttribute(Token = "0x2000040")]
	private class BrokenRuleJson {
		[Il2CppDummyDll.TokenAttribute(Token = "0x400014D")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
		public string ErrorMessage;
	}
}
