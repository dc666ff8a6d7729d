using BELLENO.Core.Localisation;

namespace JALTETOR;

/// <summary>
/// The EarnKudosh goal's description text, shared by its sub-goals.
/// </summary>
public class Goal_EarnKudoshDefinition
{
	public static readonly LocalisedString SubGoalDescription_EarnKudosh = new LocalisedString("SubGoalDescription_EarnKudosh");
}
