using System.Collections.Generic;

namespace JALTETOR;

public partial class CareerGoalInstance
{
	/// <summary>
	/// The items one reward of the goal gives.
	/// </summary>
	public class CareerGoalInstanceReward
	{
		public List<Item> items = new List<Item>();
	}

	/// <summary>
	/// One objective of the goal, by its place in the goal's list.
	/// </summary>
	public class CareerGoalInstanceObjective
	{
		public int index;
	}

	/// <summary>
	/// The badge the goal awards; null for a goal without one.
	/// </summary>
	public CareerBadgeDefinition badgeDefinition;

	public List<CareerGoalInstanceReward> rewards = new List<CareerGoalInstanceReward>();

	public List<CareerGoalInstanceObjective> objectives = new List<CareerGoalInstanceObjective>();
}
