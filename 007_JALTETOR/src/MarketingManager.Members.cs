using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// The marketing job's tuning (energy, mindfulness and rating rates) and the bar path its
	/// students walk.
	/// </summary>
	public partial class MarketingManager
	{
		public enum PerformingPath
		{
			TwoBars,
			ThreeBars
		}

		/// <summary> The marketing manager of the running game session. </summary>
		public static MarketingManager I => GameManager.Session?.MarketingManager;

		public float energyModifierDuringClass;
		public float skiingEnergyModifier;
		public float energyPasiveDrainRate;
		public float mindfullnessPassiveRate;
		public float classRatingBonus;
		public float mindfullnessClassRatingMultiplier;

		public InfiniteBarPath infiniteBarPath = new InfiniteBarPath();

		public PerformingPath CurrentPerformingPath;

		public PerformingPath performingPath() => CurrentPerformingPath;
	}
}
