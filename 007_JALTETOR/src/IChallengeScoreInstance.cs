/*
 * Contract for a live challenge score. It exposes a text description, the current
 * ChallengeModeScore result, the ChallengeScoreDefinition it comes from and its score type. All
 * four members are read-only getters, so changing a score has to go through the implementing type.
 */
namespace JALTETOR;

[Il2CppDummyDll.TokenAttribute(Token = "0x20012EF")]
public interface IChallengeScoreInstance
{
	// Properties
	[Il2CppDummyDll.TokenAttribute(Token = "0x17000C52")]
	string Description
	{
		[Il2CppDummyDll.TokenAttribute(Token = "0x60055F3")]
		get;
	}

	[Il2CppDummyDll.TokenAttribute(Token = "0x17000C53")]
	global::JALTETOR.ChallengeModeScore Result
	{
		[Il2CppDummyDll.TokenAttribute(Token = "0x60055F4")]
		get;
	}

	[Il2CppDummyDll.TokenAttribute(Token = "0x17000C54")]
	global::JALTETOR.ChallengeScoreDefinition ChallengeScoreDefinition
	{
		[Il2CppDummyDll.TokenAttribute(Token = "0x60055F5")]
		get;
	}

	[Il2CppDummyDll.TokenAttribute(Token = "0x17000C55")]
	global::JALTETOR.EChallengeScoreType ScoreType
	{
		[Il2CppDummyDll.TokenAttribute(Token = "0x60055F6")]
		get;
	}

}
