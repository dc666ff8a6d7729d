/*
 * Struct holding all fail-state save entries in one array, null by default.
 */
using Il2CppDummyDll;

namespace JALTETOR;

[Token(Token = "0x2000A3A")]
public struct LevelFailStateManagerSaveData
{
	[Token(Token = "0x4002936")]
	[FieldOffset(Offset = "0x0")]
	public ILevelFailStateSaveData[] States;
}
