using BELLENO.Core.Localisation;

namespace JALTETOR;

/// <summary>
/// The ExpelMole goal's description text, shared by its sub-goals.
/// </summary>
public class Goal_ExpelMoleDefinition
{
	public static readonly LocalisedString SubGoalDescription_ExpelMole = new LocalisedString("SubGoalDescription_ExpelMole");
}
