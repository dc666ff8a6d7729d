using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CampusEvents.Research
{
	/// <summary>
	/// Triggered when a research project has been completed.
	/// </summary>
	public class Complete : IGameEvent
	{
		/// <summary>
		/// Carries both the project and its definition, so listeners need no lookup.
		/// </summary>
		public Entity Room;
		public ResearchProject Project;
		public ResearchProjectDefinition Definition;
	}
}
