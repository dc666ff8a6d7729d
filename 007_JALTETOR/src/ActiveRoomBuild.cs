using System;
using System.Collections.Generic;

namespace JALTETOR
{
	/// <summary>
	/// The rules of the room being built: the items it needs, whether empty cells are allowed,
	/// and the item the next placement puts down.
	/// </summary>
	public class ActiveRoomBuild
	{
		public List<RequiredItemEntry> BuildItems = new List<RequiredItemEntry>();

		public bool VoidCellsAllowed;

		public bool IsValidForMinSize;

		/// <summary>
		/// Run when the build ends without any item placed.
		/// </summary>
		public Action OnBuildFinishedNoItemsCB;

		public string PendingActionItem { get; private set; }

		/// <summary>
		/// The items that the last completion attempt could not be finished with.
		/// </summary>
		public List<GameItemInstance> FailedItems { get; } = new List<GameItemInstance>();

		public void SetPendingActionItem(string itemName)
		{
			PendingActionItem = itemName;
		}

		public void DisplayFailedToCompleteWithCurrentItems(List<GameItemInstance> items)
		{
			FailedItems.Clear();
			FailedItems.AddRange(items);
		}
	}
}
