using BELLENO.Core.Localisation;

namespace JALTETOR;

/// <summary>
/// The EarnXP goal's description text, shared by its sub-goals.
/// </summary>
public class Goal_EarnXpDefinition
{
	public static readonly LocalisedString SubGoalDescription_EarnXP = new LocalisedString("SubGoalDescription_EarnXP");
}
