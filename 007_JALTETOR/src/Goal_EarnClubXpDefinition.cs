using BELLENO.Core.Localisation;

namespace JALTETOR;

/// <summary>
/// The EarnClubXP goal's description text, shared by its sub-goals.
/// </summary>
public class Goal_EarnClubXpDefinition
{
	public static readonly LocalisedString SubGoalDescription_EarnClubXP = new LocalisedString("SubGoalDescription_EarnClubXP");
}
