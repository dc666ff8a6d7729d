/*
 * Contract for anything that reports a challenge outcome as an ObjectiveCompletion value.
 */
namespace JALTETOR;

[Il2CppDummyDll.TokenAttribute(Token = "0x2000CA0")]
public interface IChallengeOutcome
{
	// Methods
	[Il2CppDummyDll.TokenAttribute(Token = "0x60039E6")]
	global::JALTETOR.ObjectiveCompletion GetOutcome();
}
