/*
 * Ways of picking a group: the first one or the emptiest one. First is the default.
 */
using Unity;
using UnityEngine;

namespace JALTETOR;

[Il2CppDummyDll.TokenAttribute(Token = "0x20003CD")]
public enum GroupSelectionMethod
{
	[Il2CppDummyDll.TokenAttribute(Token = "0x4000F16")]
	First,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4000F17")]
	Emptiest
}
