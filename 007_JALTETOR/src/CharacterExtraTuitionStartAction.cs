using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// The start of a character's extra-tuition action: the character, its action entity and the
/// graphs the action runs from.
/// </summary>
public class CharacterExtraTuitionStartAction
{
	public GraphDatabase Graphs;

	public Entity CharacterEntity;

	public Entity ActionEntity;

	/// <summary>
	/// Null when there is nothing to start: no graphs loaded, or no character or action.
	/// </summary>
	public static CharacterExtraTuitionStartAction Create(GraphDatabase graphs, Entity characterEntity, Entity actionEntity)
	{
		if (graphs == null || characterEntity == Entity.Null || actionEntity == Entity.Null)
			return null;
		return new CharacterExtraTuitionStartAction { Graphs = graphs, CharacterEntity = characterEntity, ActionEntity = actionEntity };
	}
}
