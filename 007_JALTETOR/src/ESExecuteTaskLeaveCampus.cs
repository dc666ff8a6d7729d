/*
 * Leave-campus task execution system that pauses with the game; it holds a departures manager,
 * pending entries and a teleport flag.
 */
using System.Collections.Generic;
using BELLENO.Core;
using BELLENO.Core.GOOSE;

namespace JALTETOR;

public class ESExecuteTaskLeaveCampus : ESExecuteTask<EDBTaskLeaveCampus>, ISystemPauseWithGame
{
	protected override void UpdateAll() { }
	private DeparturesManager _departuresManager;

	private List<Pending> _pending;

	private bool _wasTeleporting;

	/// <summary>
	/// Pairs a character with a departure method; _pending holds these.
	/// </summary>
	private class Pending
	{
		public CharacterInstance Character;

		public DepartureMethodDefinition Method;
	}
}
