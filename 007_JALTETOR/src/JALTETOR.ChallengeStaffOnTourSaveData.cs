/*
 * Save record for the staff-tour challenge, holding its elapsed float time, the staff as an int ID
 * and the int outcome score.
 */
using Il2CppDummyDll;

namespace JALTETOR;

[Token(Token = "0x2000D1A")]
public class ChallengeStaffOnTourSaveData : ChallengeSaveData
{
	[Token(Token = "0x4003698")]
	[FieldOffset(Offset = "0x28")]
	public float TimeOnTour;

	/// <summary>
	/// An int rather than a StaffInstance reference, so this field holds no object reference.
	/// </summary>
	[Token(Token = "0x4003699")]
	[FieldOffset(Offset = "0x2C")]
	public int StaffID;

	[Token(Token = "0x400369A")]
	[FieldOffset(Offset = "0x30")]
	public int OutcomeScore;

	[Token(Token = "0x6003BD0")]
	[Address(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000")]
	public ChallengeStaffOnTourSaveData()
	{
	}
}
