/*
 * Component that holds one float Offset for highlighting and has no behaviour of its own.
 */
using Unity;
using UnityEngine;

namespace JALTETOR;

[Il2CppDummyDll.TokenAttribute(Token = "0x200175C")]
public class HighlightOffset : UnityEngine.MonoBehaviour
{
	[Il2CppDummyDll.TokenAttribute(Token = "0x4005D3F")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
	public float Offset;
}
