/*
 * Unity ECS system, tagged ISystemPauseWithGame, holding interaction tags and a per-entity
 * attribute-score buffer lookup.
 */
using BELLENO.Core;
using Unity.Entities;

namespace JALTETOR;

public class ESComputeRoomsHighLevelScores : SystemBase, ISystemPauseWithGame
{
	protected override void OnCreate()
	{
	}

	protected override void OnUpdate()
	{
	}

	private InteractionTag _interactionTags;

	/// <summary>
	/// Reads each entity's EDBAttributeScore dynamic buffer by Entity.
	/// </summary>
	private BufferFromEntity<EDBAttributeScore> _dbfeAttributeScore;
}
