/*
 * Struct recording when a level playthrough began: the start date, the version number at that
 * start, the level playthrough ID, and the career playthrough ID current at that start.
 */
using System;
using Il2CppDummyDll;
using BELLENO.Core.VersionNumbering;

namespace JALTETOR;

[Token(Token = "0x2001D37")]
public struct LevelPlaythroughHistorySaveData
{
	[Token(Token = "0x4008EF1")]
	[FieldOffset(Offset = "0x0")]
	public DateTime DatePlaythroughStarted;

	[Token(Token = "0x4008EF2")]
	[FieldOffset(Offset = "0x8")]
	public VersionNumber VersionPlaythroughStarted;

	[Token(Token = "0x4008EF3")]
	[FieldOffset(Offset = "0x10")]
	public int LevelPlaythroughID;

	[Token(Token = "0x4008EF4")]
	[FieldOffset(Offset = "0x14")]
	public int CareerPlaythroughIDPlaythroughStarted;
}
