/*
 * Asset settings for staff breaks: low and high break-need levels, energy recovery, break length
 * bounds, cooldown and request timeout, plus one category entry per staff type.
 */
using System;
using BELLENO.Core.Serialisation;

namespace JALTETOR;

public partial class StaffBreaksManagerConfig : ScriptableObjectWithID
{
	/// <summary>
	/// [Serializable] lets each category be stored inline within the Categories array of the asset.
	/// </summary>
	[Serializable]
	public class StaffCategory
	{
		public StaffType StaffType;

		public float InitialSliderValue;

		public float MinPercent;

		public float MaxPercent;

		/// <summary>
		/// Jobs this staff type may not be given.
		/// </summary>
		public System.Collections.Generic.List<StaffJobType> JobExclusions;
	}

	public float StaffBreakNeedLow;

	public float StaffBreakNeedHigh;

	public float StaffEnergyRecovery;

	public float MinimumBreakTime;

	public float MaximumBreakTime;

	public float BreakCooldownTime;

	public float RequestTimeoutInSeconds;

	public StaffCategory[] Categories;
}
