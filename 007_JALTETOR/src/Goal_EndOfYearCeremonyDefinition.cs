using BELLENO.Core.Localisation;

namespace JALTETOR;

/// <summary>
/// The EndOfYearCeremony goal's description text, shared by its sub-goals.
/// </summary>
public class Goal_EndOfYearCeremonyDefinition
{
	public static readonly LocalisedString SubGoalDescription_EndOfYearCeremony = new LocalisedString("SubGoalDescription_EndOfYearCeremony");
}
