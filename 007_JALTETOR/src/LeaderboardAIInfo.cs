/*
 * Asset with an ID that gives one leaderboard rival a localised rival name, a localised foundation
 * name and an icon sprite, with no behaviour of its own.
 */
using Il2CppDummyDll;
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR;

[Token(Token = "0x2000B21")]
public class LeaderboardAIInfo : ScriptableObjectWithID
{
	[Token(Token = "0x4002EBE")]
	[FieldOffset(Offset = "0x20")]
	public LocalisedString RivalName;

	[Token(Token = "0x4002EBF")]
	[FieldOffset(Offset = "0x30")]
	public LocalisedString FoundationName;

	[Token(Token = "0x4002EC0")]
	[FieldOffset(Offset = "0x40")]
	public Sprite RivalIcon;
}
