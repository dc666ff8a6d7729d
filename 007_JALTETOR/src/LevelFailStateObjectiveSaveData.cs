/*
 * Fail-state save data that stores only an integer objective ID, zero by default.
 */
using Il2CppDummyDll;

namespace JALTETOR;

[Token(Token = "0x2000A36")]
public class LevelFailStateObjectiveSaveData : ILevelFailStateSaveData
{
	[Token(Token = "0x4002930")]
	[FieldOffset(Offset = "0x10")]
	public int ObjectiveID;
}
