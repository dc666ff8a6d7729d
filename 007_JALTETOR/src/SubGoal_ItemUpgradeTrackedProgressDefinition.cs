/*
 * Serializable definition naming a room, a game item and a description; CreateSubGoal hands it to
 * a new SubGoal_ItemUpgradeTrackedProgress, and KeepRunningIfComplete is fixed at false.
 */
using System;
using BELLENO.Core.Localisation;

namespace JALTETOR
{
	[Serializable]
	public class SubGoal_ItemUpgradeTrackedProgressDefinition : SubGoalDefinition
	{
		public override bool KeepRunningIfComplete
		{
			get
			{
				return false;
			}
		}

		public override ISubGoal CreateSubGoal()
		{
			return new SubGoal_ItemUpgradeTrackedProgress(this);
		}

		public LocalisedString Description;

		public RoomLiteDefinition Room;

		public GameItemLiteDefinition Item;
	}
}
