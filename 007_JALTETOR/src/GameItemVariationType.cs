/*
 * Ways an item variation can be chosen. Random is value zero, so an unset field defaults to
 * Random.
 */
using System;
using Unity;
using UnityEngine;
using BELLENO;

namespace JALTETOR;

[Il2CppDummyDll.TokenAttribute(Token = "0x2000A91")]
public enum GameItemVariationType
{
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002BE4")]
	Random,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002BE5")]
	Customization,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002BE6")]
	Seasonal
}
