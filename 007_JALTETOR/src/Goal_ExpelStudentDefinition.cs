using BELLENO.Core.Localisation;

namespace JALTETOR;

/// <summary>
/// The ExpelStudent goal's description text, shared by its sub-goals.
/// </summary>
public class Goal_ExpelStudentDefinition
{
	public static readonly LocalisedString SubGoalDescription_ExpelStudent = new LocalisedString("SubGoalDescription_ExpelStudent");
}
