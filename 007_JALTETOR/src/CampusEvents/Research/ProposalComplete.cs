using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CampusEvents.Research
{
	/// <summary>
	/// Triggered when a project is added to campus to the pending projects list.
	/// </summary>
	public class ProposalComplete : IGameEvent
	{
		/// <summary>
		/// Only a definition is carried, since the project is pending, not running.
		/// </summary>
		public ResearchProjectDefinition Project;
	}
}
