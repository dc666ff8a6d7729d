/*
 * Save data for another fail state, also reduced to one WarningIssued flag defaulting to false.
 */
using Il2CppDummyDll;

namespace JALTETOR;

[Token(Token = "0x2000A32")]
public class LevelFailStateBankruptSaveData : ILevelFailStateSaveData
{
	[Token(Token = "0x4002929")]
	[FieldOffset(Offset = "0x10")]
	public bool WarningIssued;
}
