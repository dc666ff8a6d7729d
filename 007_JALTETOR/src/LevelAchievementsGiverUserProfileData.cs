/*
 * Profile data made of an unsigned reset counter and three lists of integer IDs; List<int> accepts
 * duplicates, so any uniqueness must come from whoever adds to them.
 */
using System.Collections.Generic;
using Il2CppDummyDll;

namespace JALTETOR;

[Token(Token = "0x2001C68")]
public class LevelAchievementsGiverUserProfileData
{
	[Token(Token = "0x4008848")]
	[FieldOffset(Offset = "0x10")]
	public uint ResetIndex;

	[Token(Token = "0x4008849")]
	[FieldOffset(Offset = "0x18")]
	public List<int> TrainedWorldClassTeacherQualificationIds;

	[Token(Token = "0x400884A")]
	[FieldOffset(Offset = "0x20")]
	public List<int> GraduatedStudentQualificationIds;

	[Token(Token = "0x400884B")]
	[FieldOffset(Offset = "0x28")]
	public List<int> CuredTphIllnessIds;
}
