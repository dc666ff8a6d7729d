/*
 * Holds a float range from Min up to, but not including, MaxExclusive, along with a
 * TransitionBlittable value. It stores data only and does no picking itself.
 */
namespace JALTETOR;

[Il2CppDummyDll.TokenAttribute(Token = "0x2000285")]
public struct FloatPick
{
	[Il2CppDummyDll.TokenAttribute(Token = "0x4000A33")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x0")]
	public global::BELLENO.Core.GOOSE.FloatBlittable Min;

	/// <summary>
	/// Nothing here checks that this bound is greater than Min.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x4000A34")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0xC")]
	public global::BELLENO.Core.GOOSE.FloatBlittable MaxExclusive;

	[Il2CppDummyDll.TokenAttribute(Token = "0x4000A35")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
	public global::BELLENO.Core.GOOSE.TransitionBlittable Transition;
}
