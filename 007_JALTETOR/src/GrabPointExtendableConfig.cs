/*
 * Serialised asset whose only field is the main GameObject prefab for an extendable grab point.
 */
using Unity;
using UnityEngine;
using BELLENO;
using BELLENO.Core.Serialisation;

namespace JALTETOR;

[Il2CppDummyDll.TokenAttribute(Token = "0x2000AA2")]
public class GrabPointExtendableConfig : global::BELLENO.Core.Serialisation.ScriptableObjectWithID
{
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002C70")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20")]
	public global::UnityEngine.GameObject MainPrefab;
}
