/*
 * Component on an item's child object that carries per-child settings: whether it can be selected,
 * whether proxy components are created, an integer definition and the child variant index.
 */
using Unity;
using UnityEngine;
using BELLENO;
using UnityEngine.AI;

namespace JALTETOR;

[Il2CppDummyDll.TokenAttribute(Token = "0x2000A6F")]
public class GameItemChildComponent : UnityEngine.MonoBehaviour
{
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002AAE")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
	public bool Selectable;

	[Il2CppDummyDll.TokenAttribute(Token = "0x4002AAF")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x19")]
	public bool CreateProxyComponents;

	[Il2CppDummyDll.TokenAttribute(Token = "0x4002AB0")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x1C")]
	public int Definition;

	/// <summary>
	/// Which of the item's child variants this component shows.
	/// </summary>
	public byte ChildItemIndex { get; private set; }

	/// <summary>
	/// The property's setter is private, so outside code can change the index only through this
	/// method; as a byte, the index runs from 0 to 255.
	/// </summary>
	public void SetChildItemIndex(byte index) => ChildItemIndex = index;
}
