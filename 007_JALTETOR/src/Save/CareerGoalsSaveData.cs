using System.Collections.Generic;

namespace JALTETOR.Save
{
	public struct CareerGoalsSaveData
	{
		public List<GoalData> CareerGoals;

		public struct GoalData
		{
			public int ID;
			public CareerGoalStatus GoalStatus;
			public CareerGoalRank ActiveRank;
			public bool Pinned;
			/// <summary>
			/// Keyed by rank, so each rank has at most one badge status.
			/// </summary>
			public Dictionary<CareerGoalRank, CareerGoalBadgeStatus> BadgeStatuses;
			/// <summary>
			/// Objectives are held in separate bronze, silver and gold lists.
			/// </summary>
			public List<ObjectiveData> BronzeObjectives;
			public List<ObjectiveData> SilverObjectives;
			public List<ObjectiveData> GoldObjectives;
		}

		public struct ObjectiveData
		{
			public bool Pinned;
			public ObjectiveSaveData ObjectiveSaveData;
		}
	}
}
