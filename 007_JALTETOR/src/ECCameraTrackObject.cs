/*
 * Managed camera-tracking component: a class IComponentData, so it can hold a UnityEngine
 * Transform to focus on. Instance methods take the top-down camera logic, and a static overload
 * takes an entity and returns a bool.
 */
using Il2CppDummyDll;
using Unity.Entities;
using UnityEngine;

namespace JALTETOR
{
    [Token(Token = "0x2000D72")]
    public class ECCameraTrackObject : IComponentData
	{
		[Token(Token = "0x4003A91")]
		[FieldOffset(Offset = "0x10")]
		public bool UseTracking;

		[Token(Token = "0x4003A92")]
		[FieldOffset(Offset = "0x18")]
		public Transform Focus;

		[Token(Token = "0x6004092")]
		[Address(RVA = "0xE39320", Offset = "0xE37D20", VA = "0x180E39320")]
		public void Track(TopDownCameraLogic cameraLogic)
		{
		}

		[Token(Token = "0x6004093")]
		[Address(RVA = "0xE39330", Offset = "0xE37D30", VA = "0x180E39330")]
		public void TrackObject(TopDownCameraLogic cameraLogic)
		{
		}

		[Token(Token = "0x6004094")]
		[Address(RVA = "0xE39340", Offset = "0xE37D40", VA = "0x180E39340")]
		private void TrackInternal(TopDownCameraLogic cameraLogic, bool forceObject)
		{
		}

		[Token(Token = "0x6004095")]
		[Address(RVA = "0xE39430", Offset = "0xE37E30", VA = "0x180E39430")]
		public static bool Track(Entity entity)
		{
			return default;
		}
	}
}
