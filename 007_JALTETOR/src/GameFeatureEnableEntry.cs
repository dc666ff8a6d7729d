/*
 * Serializable entry that switches one GameFeatureSettings.Feature on or off. Nothing here stops a
 * list of these from naming the same feature twice.
 */
using System;
using Unity;
using UnityEngine;
using BELLENO;

namespace JALTETOR;

[Serializable]
[Il2CppDummyDll.TokenAttribute(Token = "0x2001453")]
public class GameFeatureEnableEntry
{
	[Il2CppDummyDll.TokenAttribute(Token = "0x400539E")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
	public bool Enabled;

	[Il2CppDummyDll.TokenAttribute(Token = "0x400539F")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x14")]
	public global::JALTETOR.GameFeatureSettings.Feature Feature;
}
