/*
 * Save record extending ChallengeSaveData with one public int, NumberToAssign, which is set
 * through the field after construction.
 */
using Il2CppDummyDll;

namespace JALTETOR;

[Token(Token = "0x2000D1D")]
public class ChallengeStudentCrazeSaveData : ChallengeSaveData
{
	[Token(Token = "0x40036A8")]
	[FieldOffset(Offset = "0x28")]
	public int NumberToAssign;

	[Token(Token = "0x6003BE7")]
	[Address(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000")]
	public ChallengeStudentCrazeSaveData()
	{
	}
}
