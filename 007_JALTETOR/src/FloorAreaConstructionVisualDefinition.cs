/*
 * Serialised asset for how a floor area looks while it is being built. It holds two scaffolding
 * wall visuals, one internal and one external, each next to a bool named for it, plus a flag for
 * wall scaling and a starting wall scale. Each flag and its visual are separate fields, so a
 * visual can be filled in while its flag is off.
 */
using Unity;
using UnityEngine;
using BELLENO;
using BELLENO.Core;
using BELLENO.Core.Serialisation;

namespace JALTETOR;

[Il2CppDummyDll.TokenAttribute(Token = "0x2001C9F")]
public class FloorAreaConstructionVisualDefinition : global::BELLENO.Core.Serialisation.ScriptableObjectWithID
{
	[Il2CppDummyDll.TokenAttribute(Token = "0x40089A0")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20")]
	public bool UseScaffoldingInternalWallVisual;

	[Il2CppDummyDll.TokenAttribute(Token = "0x40089A1")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x21")]
	public bool UseScaffoldingExternalWallVisual;

	[Il2CppDummyDll.TokenAttribute(Token = "0x40089A2")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x22")]
	public bool UseWallScaling;

	[Il2CppDummyDll.TokenAttribute(Token = "0x40089A3")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x28")]
	public global::JALTETOR.WallVisualData ScaffoldingInternalWallVisual;

	[Il2CppDummyDll.TokenAttribute(Token = "0x40089A4")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x68")]
	public global::JALTETOR.WallVisualData ScaffoldingExternalWallVisual;

	/// <summary>
	/// Plain float with no range enforced here; a fresh asset starts it at zero.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x40089A5")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0xA8")]
	public float InitialWallScale;
}
