/*
 * Defines the flag values a request uses to report its state, with no request logic of its own.
 * Values combine with bitwise OR and are tested with AND. Success sits on the top bit, apart from
 * the error bits.
 */
using Il2CppDummyDll;
using UnityEngine.Scripting;

namespace GalmeVo;
  /// <summary>
  /// This class describes a process that gets an Reask URL.
  /// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x2000009")]
[Preserve]
public class GetReaskURLRequest {

	[Il2CppDummyDll.TokenAttribute(Token = "0x200000A")]
	public enum Status : uint {
		[Il2CppDummyDll.TokenAttribute(Token = "0x400002D")]
		None = 0u,
		[Il2CppDummyDll.TokenAttribute(Token = "0x400002E")]
		Pending = 1u,
		[Il2CppDummyDll.TokenAttribute(Token = "0x400002F")]
		Error_Connection = 2u,
		[Il2CppDummyDll.TokenAttribute(Token = "0x4000030")]
		Error_DataProcessing = 4u,
		[Il2CppDummyDll.TokenAttribute(Token = "0x4000031")]
		Error_UnknownProtocolError = 8u,
		[Il2CppDummyDll.TokenAttribute(Token = "0x4000032")]
		Error_SuccessResponseInvalidJson = 64u,
		[Il2CppDummyDll.TokenAttribute(Token = "0x4000033")]
		Success = 2147483648u,
		/// <summary>
		/// 2 + 4 + 8 + 64 = 78, the sum of the four error members; None, Pending and Success are
		/// left out.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x4000034")]
		AnyError = 78u,
	}
}
