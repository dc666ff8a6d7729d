/*
 * Serialised asset that holds a list of game item definitions.
 */
using System.Collections.Generic;
using BELLENO;

namespace JALTETOR;

[Il2CppDummyDll.TokenAttribute(Token = "0x2000A86")]
public class GameItemList : global::BELLENO.Core.Serialisation.ScriptableObjectWithID
{
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002BA0")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20")]
	public global::System.Collections.Generic.List<global::JALTETOR.GameItemDefinition> Items;

	/// <summary>
	/// Read-only alias that returns ID as a long under the name Id.
	/// </summary>
	public long Id => ID;
}
