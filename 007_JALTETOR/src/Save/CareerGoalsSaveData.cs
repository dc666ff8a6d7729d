/*
 * Career goal save state, with one GoalData per goal that holds its status, active rank, pin flag,
 * badge status for each rank and saved objectives.
 */
using System.Collections.Generic;

namespace JALTETOR.Save
{
	public struct CareerGoalsSaveData
	{
		public List<GoalData> CareerGoals;

		/// <summary>
		/// Runs only for new CareerGoalsSaveData(); default(...) or an unassigned struct field
		/// leaves CareerGoals null.
		/// </summary>
		public CareerGoalsSaveData()
		{
			CareerGoals = new List<GoalData>();
		}

		public struct GoalData
		{
			public int ID;
			public CareerGoalStatus GoalStatus;
			public CareerGoalRank ActiveRank;
			public bool Pinned;
			public Dictionary<CareerGoalRank, CareerGoalBadgeStatus> BadgeStatuses;
			public List<ObjectiveData> BronzeObjectives;
			public List<ObjectiveData> SilverObjectives;
			public List<ObjectiveData> GoldObjectives;
			/// <summary>
			/// The objectives of each rank that was active or claimed when saved.
			/// </summary>
			public List<RankData> RanksSaveData;

			/// <summary>
			/// Initialises only RanksSaveData, so BadgeStatuses and the three objective lists for
			/// each rank stay null unless they are set.
			/// </summary>
			public GoalData()
			{
				RanksSaveData = new List<RankData>();
			}
		}

		public class RankData
		{
			public CareerGoalRank RankID;
			public List<ObjectiveData> ObjectiveData = new List<ObjectiveData>();
		}

		public class ObjectiveData
		{
			public bool Pinned;
			public ObjectiveSaveData ObjectiveSaveData;

			public int ObjectiveID;
		}
	}
}
