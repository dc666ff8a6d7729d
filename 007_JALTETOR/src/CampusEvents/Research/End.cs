using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CampusEvents.Research
{
	/// <summary>
	/// Triggered when a research project has ended.
	/// </summary>
	public class End : IGameEvent
	{
		/// <summary>
		/// The room entity and project; End is sent separately from Complete.
		/// </summary>
		public Entity Room;
		public ResearchProject Project;
	}
}
