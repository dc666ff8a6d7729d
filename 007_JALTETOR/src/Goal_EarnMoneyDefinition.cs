using BELLENO.Core.Localisation;

namespace JALTETOR;

/// <summary>
/// The EarnMoney goal's description text, shared by its sub-goals.
/// </summary>
public class Goal_EarnMoneyDefinition
{
	public static readonly LocalisedString SubGoalDescription_EarnMoney = new LocalisedString("SubGoalDescription_EarnMoney");
}
