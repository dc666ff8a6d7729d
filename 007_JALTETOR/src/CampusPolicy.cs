using JALTETOR.Save;
using BELLENO.Core;

namespace JALTETOR
{
	public class CampusPolicy : StaticGameSystem<CampusPolicy>, IGameSystem
	{
		public CampusPolicyConfig Config
		{
			get
			{
				return this.config;
			}
		}

		public float RoomOverCapacityPercent
		{
			get
			{
				return this.roomOverCapacityPercent;
			}
			// Only this class writes the over-capacity allowance, through RestoreFromSave; the
			// other thresholds have public setters.
			private set
			{
				this.roomOverCapacityPercent = value;
			}
		}

		public float BreakNeedThreshold
		{
			get
			{
				return this.breakNeedThreshold;
			}
			set
			{
				this.breakNeedThreshold = value;
			}
		}

		public int AssignmentQueueWarningThreshold
		{
			get
			{
				return this.assignmentQueueWarningThreshold;
			}
			set
			{
				this.assignmentQueueWarningThreshold = value;
			}
		}

		public ESalaryReviewTiming SalaryReviewTiming
		{
			get
			{
				return this.salaryReviewTiming;
			}
			set
			{
				this.salaryReviewTiming = value;
			}
		}

		public CampusPolicySaveData Save()
		{
			// Argument order here must match the CampusPolicySaveData constructor, which takes
			// timing, queue threshold, break threshold, then over-capacity percent.
			CampusPolicySaveData result = new CampusPolicySaveData(this.SalaryReviewTiming, this.AssignmentQueueWarningThreshold, this.BreakNeedThreshold, this.RoomOverCapacityPercent);
			result.SalaryPayIncrease = this.SalaryPayIncrease;
			return result;
		}

		public void RestoreFromSave(in CampusPolicySaveData saveData, LevelSaveDataVersion version)
		{
			// Saves older than the SalaryReviewTiming version carry no timing value, so their
			// stored field is ignored and EveryMonth is used instead.
			if (version >= LevelSaveDataVersion.AdditionalCampusPolicyDataAdded)
			{
				this.SalaryReviewTiming = saveData.SalaryReviewTiming;
			}
			else
			{
				this.SalaryReviewTiming = ESalaryReviewTiming.EveryMonth;
			}
			// These four values are read from the save at every version, with no fallback.
			this.AssignmentQueueWarningThreshold = saveData.AssignmentQueueWarningThreshold;
			this.BreakNeedThreshold = saveData.BreakNeedThreshold;
			this.RoomOverCapacityPercent = saveData.RoomOverCapacityPercent;
			this.SalaryPayIncrease = saveData.SalaryPayIncrease;
		}

		private readonly CampusPolicyConfig config;

		private float roomOverCapacityPercent;

		private float breakNeedThreshold;

		private int assignmentQueueWarningThreshold;

		public float[] SalaryPayIncrease;

		private ESalaryReviewTiming salaryReviewTiming;

		/// <summary>
		/// How many states there are to pick from.
		/// </summary>
		public int StateCount() => AvailableStates != null ? AvailableStates.Length : 0;

		/// <summary>
		/// One state the policy can be set to, and its amount in percent.
		/// </summary>
		public struct PolicyState
		{
			public float StateAmount;
		}

		public PolicyState[] AvailableStates;

		/// <summary>
		/// The picked state: an index into AvailableStates.
		/// </summary>
		public int State;
	}
}
