namespace JALTETOR;

/// <summary>
/// The reward containers of an objective by how it ended: the container whose notice is sent and
/// the container the rewards are drawn from.
/// </summary>
public class ObjectiveRewardTable
{
	private readonly ObjectiveDefinition _definition;

	public ObjectiveRewardTable(ObjectiveDefinition definition)
	{
		_definition = definition;
	}

	public (RewardContainer, RewardContainer) Find(ObjectiveCompletion completion)
	{
		RewardContainer container = completion switch
		{
			ObjectiveCompletion.Successful => _definition.CompletionRewards,
			ObjectiveCompletion.Failed => _definition.FailRewards,
			ObjectiveCompletion.Abandoned => _definition.AbandonRewards,
			_ => null
		};
		return (container, container);
	}
}
