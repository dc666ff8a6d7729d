/*
 * Serialised asset that keeps the floor area definitions in a single List. It has no lookup of its
 * own, so finding a definition means walking FloorAreas.
 */
using System.Collections.Generic;
using Unity;
using UnityEngine;
using BELLENO;
using BELLENO.Core.Serialisation;

namespace JALTETOR;

[Il2CppDummyDll.TokenAttribute(Token = "0x2001C7B")]
public class FloorAreaDatabase : global::BELLENO.Core.Serialisation.ScriptableObjectWithID
{
	[Il2CppDummyDll.TokenAttribute(Token = "0x40088F9")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20")]
	public global::System.Collections.Generic.List<global::JALTETOR.FloorAreaDefinition> FloorAreas;
}
