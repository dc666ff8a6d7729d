using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CampusEvents.Research
{
	/// <summary>
	/// Triggered when a research project has been started.
	/// </summary>
	public class Start : IGameEvent
	{
		/// <summary>
		/// The room entity where the research project is starting.
		/// </summary>
		public Entity Room;
		public ResearchProject Project;
	}
}
