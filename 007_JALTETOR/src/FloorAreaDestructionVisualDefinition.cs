/*
 * Serialised asset for how a floor area looks while it waits to be destroyed. It holds one
 * internal wall visual next to a bool named for it, plus a material set. The flag and the visual
 * are separate fields, so the visual can be set while the flag is off.
 */
using Unity;
using UnityEngine;
using BELLENO;
using BELLENO.Core.Serialisation;

namespace JALTETOR;

[Il2CppDummyDll.TokenAttribute(Token = "0x2001CA0")]
public class FloorAreaDestructionVisualDefinition : global::BELLENO.Core.Serialisation.ScriptableObjectWithID
{
	[Il2CppDummyDll.TokenAttribute(Token = "0x40089A6")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20")]
	public bool UsePendingDestructionInternalWallVisual;

	[Il2CppDummyDll.TokenAttribute(Token = "0x40089A7")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x28")]
	public global::JALTETOR.WallVisualData PendingDestructionInternalWallVisual;

	/// <summary> The materials walls awaiting demolition are drawn with. </summary>
	public Material[] _pendingMaterialSet;
}
