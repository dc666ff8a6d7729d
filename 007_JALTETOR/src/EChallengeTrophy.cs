
/*
 * Enumeration of trophy levels, with None as the zero default.
 */
namespace JALTETOR;

public enum EChallengeTrophy
{
	None,
	Bronze,
	Silver,
	Gold
}
