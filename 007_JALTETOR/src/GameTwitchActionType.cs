/*
 * Actions that a Twitch interaction can trigger in the game. Earthquake is value zero and so is
 * the default.
 */
using Unity;
using UnityEngine;

namespace JALTETOR;

[Il2CppDummyDll.TokenAttribute(Token = "0x20016CE")]
public enum GameTwitchActionType
{
	[Il2CppDummyDll.TokenAttribute(Token = "0x4005ADC")]
	Earthquake,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4005ADD")]
	CharmingWeather,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4005ADE")]
	Invasion
}
