/*
 * Refreshes an access token through a hand-written enumerator: the first MoveNext creates
 * RequestCoroutine and later calls step it. The coroutine marks the request Pending and POSTs a
 * JSON body holding _refreshToken, with _userToken as the token argument. It then waits for the
 * send and passes the finished request to HandleWebResponse. Progress and outcome live in the
 * _status flags, and results are read through IsRefreshTokenSuccessful, HasAnyError, AccessToken
 * and UserId.
 */
using System;
using System.Collections;
using Il2CppDummyDll;
using UnityEngine.Networking;

namespace GalmeVo;
  /// <summary>
  /// This class describes a process that refreshes an Access Token.
  /// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x2000031")]
public partial class RefreshTokenRequest : System.Collections.IEnumerator {

	/// <summary>
	/// Not readonly, unlike the constructor inputs, and never written by RequestCoroutine; the
	/// value is read through AccessToken.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x4000103")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
	private string _accessToken;

	[Il2CppDummyDll.TokenAttribute(Token = "0x4000104")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
	private Status _status;

	[Il2CppDummyDll.TokenAttribute(Token = "0x4000105")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20")]
	private readonly ConnectionInfo _connectionInfo;

	[Il2CppDummyDll.TokenAttribute(Token = "0x4000106")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x40")]
	private readonly string _userToken;

	[Il2CppDummyDll.TokenAttribute(Token = "0x4000107")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x48")]
	private readonly string _refreshToken;

	/// <summary>
	/// Writable like _accessToken and read through UserId.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x4000108")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x50")]
	private int _userId;

	[Il2CppDummyDll.TokenAttribute(Token = "0x4000109")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x58")]
	private System.Collections.IEnumerator _coroutine;

	[Il2CppDummyDll.TokenAttribute(Token = "0x17000031")]
	public object Current {
		[Il2CppDummyDll.TokenAttribute(Token = "0x600008D")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x47B6CB0", Offset = "0x47B56B0", VA = "0x1847B6CB0", Slot = "5")]
		get {
			// Null before the first MoveNext; during the send it is the operation that
			// SendWebRequest returned.
			return _coroutine?.Current;
		}
	}

	[Il2CppDummyDll.TokenAttribute(Token = "0x17000032")]
	public bool HasAnyError {
		[Il2CppDummyDll.TokenAttribute(Token = "0x600008E")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x47B6D00", Offset = "0x47B5700", VA = "0x1847B6D00")]
		get {
			// AnyError (126) covers the bits from 2 to 64 only, so Pending and RefreshTokenSuccess
			// never make this true.
			return HasStatus(Status.AnyError);
		}
	}

	[Il2CppDummyDll.TokenAttribute(Token = "0x17000033")]
	public bool IsRefreshTokenSuccessful {
		[Il2CppDummyDll.TokenAttribute(Token = "0x600008F")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x34A5150", Offset = "0x34A3B50", VA = "0x1834A5150")]
		get {
			// Independent of HasAnyError: with _status = None or Pending, both properties are
			// false, which is the unfinished case.
			return HasStatus(Status.RefreshTokenSuccess);
		}
	}

	[Il2CppDummyDll.TokenAttribute(Token = "0x17000034")]
	public int UserId {
		[Il2CppDummyDll.TokenAttribute(Token = "0x6000090")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x7E3090", Offset = "0x7E1A90", VA = "0x1807E3090")]
		get {
			return _userId;
		}
	}

	[Il2CppDummyDll.TokenAttribute(Token = "0x17000035")]
	public string AccessToken {
		[Il2CppDummyDll.TokenAttribute(Token = "0x6000091")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x7DEE00", Offset = "0x7DD800", VA = "0x1807DEE00")]
		get {
			return _accessToken;
		}
	}

	/// <summary>
	/// The first call builds the coroutine and returns true without running it, so the send starts
	/// on the second call; later calls return the coroutine's result, which is false once it is
	/// done.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x6000093")]
	[Il2CppDummyDll.AddressAttribute(RVA = "0x47B7080", Offset = "0x47B5A80", VA = "0x1847B7080", Slot = "4")]
	public bool MoveNext() {
		if (_coroutine != null)
			return _coroutine.MoveNext();

		_coroutine = RequestCoroutine();
		return true;
	}

	/// <summary>
	/// Leaves _coroutine in place, so a finished instance cannot be restarted.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x6000094")]
	[Il2CppDummyDll.AddressAttribute(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000", Slot = "6")]
	public void Reset() {
	}

	/// <summary>
	/// True when the mask shares any bit with _status. For example, _status = Error_TokenInvalid
	/// (32) gives 32 &amp; 126 = 32 for HasStatus(AnyError), so the result is true.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x6000095")]
	[Il2CppDummyDll.AddressAttribute(RVA = "0x47B70D0", Offset = "0x47B5AD0", VA = "0x1847B70D0")]
	public bool HasStatus(Status status) {
		return (_status & status) != Status.None;
	}

	[Il2CppDummyDll.TokenAttribute(Token = "0x6000096")]
	[Il2CppDummyDll.AddressAttribute(RVA = "0x47B70E0", Offset = "0x47B5AE0", VA = "0x1847B70E0")]
	private System.Collections.IEnumerator RequestCoroutine() {
		// Set before anything else, so HasAnyError reads false for the whole time the request is
		// out.
		_status = Status.Pending;
		// With default settings the body is {"RefreshToken":...}, with the key taken from the
		// anonymous type.
		string body = Newtonsoft.Json.JsonConvert.SerializeObject(new { RefreshToken = _refreshToken });
		// _userToken travels as the token argument, while the refresh token travels only in the
		// body.
		UnityWebRequest request = RestAPI.CreatePostWebRequest(_connectionInfo, "api2", "user/refreshtoken", _userToken, body);
		// When driven as a Unity coroutine, execution resumes here after the send completes.
		yield return request.SendWebRequest();
		// Last step: after HandleWebResponse returns, the coroutine ends, so the following
		// MoveNext gives false.
		HandleWebResponse(request);
	}


	/// <summary>
	/// Bit values differ from LoginRequest.Status; for example, 16 and 32 name other errors there,
	/// so flags must not be compared across the two enums.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x2000032")]
	public enum Status : uint {
		[Il2CppDummyDll.TokenAttribute(Token = "0x400010B")]
		None = 0u,
		[Il2CppDummyDll.TokenAttribute(Token = "0x400010C")]
		Pending = 1u,
		[Il2CppDummyDll.TokenAttribute(Token = "0x400010D")]
		Error_Connection = 2u,
		[Il2CppDummyDll.TokenAttribute(Token = "0x400010E")]
		Error_DataProcessing = 4u,
		[Il2CppDummyDll.TokenAttribute(Token = "0x400010F")]
		Error_UnknownProtocolError = 8u,
		[Il2CppDummyDll.TokenAttribute(Token = "0x4000110")]
		Error_ErrorResponseInvalidJson = 16u,
		[Il2CppDummyDll.TokenAttribute(Token = "0x4000111")]
		Error_TokenInvalid = 32u,
		[Il2CppDummyDll.TokenAttribute(Token = "0x4000112")]
		Error_SuccessResponseInvalidJson = 64u,
		[Il2CppDummyDll.TokenAttribute(Token = "0x4000113")]
		RefreshTokenSuccess = 2147483648u,
		/// <summary>
		/// 2 + 4 + 8 + 16 + 32 + 64 = 126, every bit between Pending and RefreshTokenSuccess.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x4000114")]
		AnyError = 126u,
	}

	/// <summary>
	/// Field names are matched to the JSON keys, and the two fields line up with the AccessToken
	/// and UserId properties.
	/// </summary>
	[System.Serializable]
	[Il2CppDummyDll.TokenAttribute(Token = "0x2000033")]
	private class SuccessResponseJson {
		[Il2CppDummyDll.TokenAttribute(Token = "0x4000115")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
		public string AccessToken;

		[Il2CppDummyDll.TokenAttribute(Token = "0x4000116")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
		public int Id_User;
	}

	/// <summary>
	/// Holds an array of BrokenRuleJson entries, each carrying one ErrorMessage string.
	/// </summary>
	[System.Serializable]
	[Il2CppDummyDll.TokenAttribute(Token = "0x2000034")]
	private class ErrorResponseJson {
		[Il2CppDummyDll.TokenAttribute(Token = "0x4000117")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
		public BrokenRuleJson[] ErrorMessages;
	}

	[System.Serializable]
	[Il2CppDummyDll.TokenAttribute(Token = "0x2000035")]
	private class BrokenRuleJson {
		[Il2CppDummyDll.TokenAttribute(Token = "0x4000118")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
		public string ErrorMessage;
	}
}
