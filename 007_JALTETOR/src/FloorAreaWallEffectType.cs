/*
 * Names the kinds of wall effect a floor area can play. None comes first and is value zero, so an
 * unset field of this type reads as no effect.
 */
using Unity;
using UnityEngine;
using BELLENO;
using BELLENO.Core.Serialisation;

namespace JALTETOR;

[Il2CppDummyDll.TokenAttribute(Token = "0x2001CAE")]
public enum FloorAreaWallEffectType
{
	[Il2CppDummyDll.TokenAttribute(Token = "0x4008A51")]
	None,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4008A52")]
	Building,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4008A53")]
	PlotBuildUp,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4008A54")]
	PlotBuildDown,
	Construction,
	Destruction,
	PlotBuild,
	Converge,
	Grow
}
