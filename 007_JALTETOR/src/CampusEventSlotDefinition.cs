using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// The event slot a room offers; rooms are listed in the order of their slot IDs.
	/// </summary>
	public class CampusEventSlotDefinition : ScriptableObject
	{
		public string SlotID;
	}
}
