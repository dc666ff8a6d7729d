/*
 * Fail-state save data whose single bool, WarningIssued, starts false on construction.
 */
using Il2CppDummyDll;

namespace JALTETOR;

[Token(Token = "0x2000A2E")]
public class LevelFailStateAcademicSaveData : ILevelFailStateSaveData
{
	[Token(Token = "0x4002924")]
	[FieldOffset(Offset = "0x10")]
	public bool WarningIssued;
}
