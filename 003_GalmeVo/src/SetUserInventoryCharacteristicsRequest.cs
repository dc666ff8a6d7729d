/*
 * Posts a set of characteristics for one inventory item, driven as an enumerator: the first
 * MoveNext creates RequestCoroutine and later calls step it. The coroutine puts _itemId in the
 * query string and wraps _characteristics in CharacteristicsData for the JSON body. It then marks
 * the request Pending, sends it with _userToken and hands the finished request to
 * HandleWebResponse. The outcome lives in the _status flags, read through IsSuccessful or
 * CurrentStatus; CharacteristicData.ForBool and ForString build the entries.
 */
using UnityEngine.Networking;
using System.Collections;
using System;
using System.Collections.Generic;
using Il2CppDummyDll;

namespace GalmeVo
  /// <summary>
  /// This class describes a process that sets Characteristics a User Inventory Item.
  /// </summary>
{
	[Il2CppDummyDll.TokenAttribute(Token = "0x2000037")]
	public partial class SetUserInventoryCharacteristicsRequest : System.Collections.IEnumerator {

		/// <summary>
		/// Bit flags; this class exposes them raw through CurrentStatus instead of offering
		/// HasStatus.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x400011D")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
		private Status _status;

		[Il2CppDummyDll.TokenAttribute(Token = "0x400011E")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
		private readonly ConnectionInfo _connectionInfo;

		[Il2CppDummyDll.TokenAttribute(Token = "0x400011F")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x38")]
		private readonly int _userId;

		[Il2CppDummyDll.TokenAttribute(Token = "0x4000120")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x3C")]
		private readonly int _itemId;

		/// <summary>
		/// Serialized as given, in array order, one name, value and attribute_type object per
		/// entry.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x4000121")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x40")]
		private readonly CharacteristicData[] _characteristics;

		[Il2CppDummyDll.TokenAttribute(Token = "0x4000122")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x48")]
		private readonly string _userToken;

		[Il2CppDummyDll.TokenAttribute(Token = "0x4000123")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x50")]
		private System.Collections.IEnumerator _coroutine;

		[Il2CppDummyDll.TokenAttribute(Token = "0x17000038")]
		public object Current {
			[Il2CppDummyDll.TokenAttribute(Token = "0x60000A0")]
			[Il2CppDummyDll.AddressAttribute(RVA = "0x47B7C30", Offset = "0x47B6630", VA = "0x1847B7C30", Slot = "5")]
			get {
				// Null before the first MoveNext; during the send it is the operation that
				// SendWebRequest returned.
				return _coroutine?.Current;
			}
		}

		[Il2CppDummyDll.TokenAttribute(Token = "0x17000039")]
		public bool IsSuccessful {
			[Il2CppDummyDll.TokenAttribute(Token = "0x60000A1")]
			[Il2CppDummyDll.AddressAttribute(RVA = "0x47B4F30", Offset = "0x47B3930", VA = "0x1847B4F30")]
			get {
				// Tests only the Success bit (2147483648). None, Pending and every error state all
				// read false, so false alone does not mean failure.
				return (_status & Status.Success) != Status.None;
			}
		}

		/// <summary>
		/// Raw flags: to check for failure, AND the value with Status.AnyError (78) and compare the
		/// result with None.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x1700003A")]
		public Status CurrentStatus {
			[Il2CppDummyDll.TokenAttribute(Token = "0x60000A2")]
			[Il2CppDummyDll.AddressAttribute(RVA = "0x7DF770", Offset = "0x7DE170", VA = "0x1807DF770")]
			get {
				return _status;
			}
		}

		/// <summary>
		/// The first call creates the coroutine and returns true without running it, so the body is
		/// built and sent on the second call; later calls forward to the coroutine, which returns
		/// false once it has ended.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x60000A4")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x47B7E90", Offset = "0x47B6890", VA = "0x1847B7E90", Slot = "4")]
		public bool MoveNext() {
			if (_coroutine != null)
				return _coroutine.MoveNext();

			_coroutine = RequestCoroutine();
			return true;
		}

		[Il2CppDummyDll.TokenAttribute(Token = "0x60000A5")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000", Slot = "6")]
		public void Reset() {
		}

		[Il2CppDummyDll.TokenAttribute(Token = "0x60000A6")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x47B7EE0", Offset = "0x47B68E0", VA = "0x1847B7EE0")]
		private System.Collections.IEnumerator RequestCoroutine() {
			string subdomain = "api2";
			// Example: _itemId = 42 gives user/setinventorycharacteristics?item_id=42; the id is
			// an int, so it needs no escaping.
			string path = $"user/setinventorycharacteristics?item_id={_itemId}";
			// With default settings this gives
			// {"characteristics":[{"name":...,"value":...,"attribute_type":...}]}, with the keys
			// taken from the field names.
			string body = Newtonsoft.Json.JsonConvert.SerializeObject(new CharacteristicsData { characteristics = _characteristics });

			// Set only after the body is built, so an exception while serializing leaves _status
			// as it was.
			_status = Status.Pending;

			// _userToken goes in the token argument; the item id appears only in the path, and the
			// characteristics only in the body.
			UnityWebRequest request = RestAPI.CreatePostWebRequest(_connectionInfo, subdomain, path, _userToken, body);
			// When driven as a Unity coroutine, execution resumes here after the send completes.
			yield return request.SendWebRequest();
			// Last step; the coroutine then ends, so the next MoveNext returns false.
			HandleWebResponse(request);
		}


		/// <summary>
		/// Same values as GetReaskURLRequest.Status, but a separate type, so values cannot pass
		/// between the two without a cast.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x2000038")]
		public enum Status : uint {
			[Il2CppDummyDll.TokenAttribute(Token = "0x4000125")]
			None = 0u,
			[Il2CppDummyDll.TokenAttribute(Token = "0x4000126")]
			Pending = 1u,
			[Il2CppDummyDll.TokenAttribute(Token = "0x4000127")]
			Error_Connection = 2u,
			[Il2CppDummyDll.TokenAttribute(Token = "0x4000128")]
			Error_DataProcessing = 4u,
			[Il2CppDummyDll.TokenAttribute(Token = "0x4000129")]
			Error_UnknownProtocolError = 8u,
			[Il2CppDummyDll.TokenAttribute(Token = "0x400012A")]
			Error_SuccessResponseInvalidJson = 64u,
			[Il2CppDummyDll.TokenAttribute(Token = "0x400012B")]
			Success = 2147483648u,
			/// <summary>
			/// 2 + 4 + 8 + 64 = 78, covering every error member but neither Pending nor Success.
			/// </summary>
			[Il2CppDummyDll.TokenAttribute(Token = "0x400012C")]
			AnyError = 78u,
		}

		/// <summary>
		/// Wrapper that puts the array under the key characteristics instead of writing it as a
		/// bare JSON array.
		/// </summary>
		[System.Serializable]
		[Il2CppDummyDll.TokenAttribute(Token = "0x2000039")]
		public class CharacteristicsData {
			[Il2CppDummyDll.TokenAttribute(Token = "0x400012D")]
			[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
			public CharacteristicData[] characteristics;
		}

		/// <summary>
		/// One entry: value is a string whatever the real type, and attribute_type names that type,
		/// as ForBool and ForString set it.
		/// </summary>
		[System.Serializable]
		[Il2CppDummyDll.TokenAttribute(Token = "0x200003A")]
		public class CharacteristicData {
			[Il2CppDummyDll.TokenAttribute(Token = "0x400012E")]
			[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
			public string name;
			[Il2CppDummyDll.TokenAttribute(Token = "0x400012F")]
			[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
			public string value;
			[Il2CppDummyDll.TokenAttribute(Token = "0x4000130")]
			[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20")]
			public string attribute_type;

			/// <summary>
			/// Writes lowercase "true" or "false", not the "True"/"False" that bool.ToString()
			/// gives; for example, ForBool("x", true) yields value "true" with attribute_type
			/// "bool".
			/// </summary>
			[Il2CppDummyDll.TokenAttribute(Token = "0x60000A8")]
			[Il2CppDummyDll.AddressAttribute(RVA = "0x47BBEA0", Offset = "0x47BA8A0", VA = "0x1847BBEA0")]
			public static SetUserInventoryCharacteristicsRequest.CharacteristicData ForBool(string name, bool value) {
				return new CharacteristicData { name = name, value = value ? "true" : "false", attribute_type = "bool" };
			}

			/// <summary>
			/// Copies value unchanged, including null, and tags the entry "string".
			/// </summary>
			[Il2CppDummyDll.TokenAttribute(Token = "0x60000A9")]
			[Il2CppDummyDll.AddressAttribute(RVA = "0x47BC050", Offset = "0x47BAA50", VA = "0x1847BC050")]
			public static SetUserInventoryCharacteristicsRequest.CharacteristicData ForString(string name, string value) {
				return new CharacteristicData { name = name, value = value, attribute_type = "string" };
			}
		}
	}
}
