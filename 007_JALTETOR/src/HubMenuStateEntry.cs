/*
 * Serializable entry that marks one hub menu sub-menu as enabled or disabled. Nothing here stops a
 * list from naming the same sub-menu twice.
 */
using System;
using Unity;
using UnityEngine;

namespace JALTETOR;

[Serializable]
[Il2CppDummyDll.TokenAttribute(Token = "0x20004AB")]
public class HubMenuStateEntry
{
	[Il2CppDummyDll.TokenAttribute(Token = "0x400123F")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
	public global::JALTETOR.HubMenuUI.ESubMenu SubMenu;

	[Il2CppDummyDll.TokenAttribute(Token = "0x4001240")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x14")]
	public bool IsEnabled;
}
