/*
 * Three states a level prerequisite can report; NoChange is the default, zero value.
 */
using Il2CppDummyDll;

namespace JALTETOR;

[Token(Token = "0x20011B4")]
public enum LevelPrerequisiteState
{
	[Token(Token = "0x4004B5C")]
	NoChange,
	[Token(Token = "0x4004B5D")]
	NewlyDiscovered,
	[Token(Token = "0x4004B5E")]
	NewlyUnlocked
}
