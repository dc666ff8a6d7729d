namespace BELLENO.Core
{
	/// <summary>
	/// The game's link to the simulation world: its entity manager, reached by the game's room and occupant helpers.
	/// </summary>
	public class BELLENOLink
	{
		public static BELLENOLink Instance { get; set; }

		public SimulationLink GameSystemSimulationLink { get; set; }

		public class SimulationLink
		{
			public JALTETOR.Entities.EntityManager EntityManager { get; set; }
		}
	}
}
