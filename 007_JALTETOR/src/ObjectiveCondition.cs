using BELLENO.Core;

namespace JALTETOR;

/// <summary>
/// Published when an objective makes its first progress or completes; listeners read the objective
/// and which of the two happened.
/// </summary>
public class ObjectiveCondition : IGameEvent
{
	public enum EConditionType
	{
		Progress,
		Completed
	}

	public Objective Objective { get; }

	public EConditionType ConditionType { get; }

	private ObjectiveCondition(Objective objective, EConditionType conditionType)
	{
		Objective = objective;
		ConditionType = conditionType;
	}

	public static ObjectiveCondition OnProgress(Objective objective) => new ObjectiveCondition(objective, EConditionType.Progress);

	public static ObjectiveCondition OnCompleted(Objective objective) => new ObjectiveCondition(objective, EConditionType.Completed);
}
