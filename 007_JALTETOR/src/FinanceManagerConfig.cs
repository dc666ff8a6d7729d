using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR
{
	// Token: 0x02000A43 RID: 2627
	public class FinanceManagerConfig : ScriptableObjectWithID
	{
		// Token: 0x040029A0 RID: 10656
		public int InitialBalance;

		// Token: 0x040029A1 RID: 10657
		public int FailStateBalanceWarning;

		// Token: 0x040029A2 RID: 10658
		public int FailStateBalanceGameOver;

		// Token: 0x040029A3 RID: 10659
		public bool AllowTuitionFeeModification;

		// Token: 0x040029A4 RID: 10660
		public float TuitionFeesMultiplier;

		// Token: 0x040029A5 RID: 10661
		public float RentMultiplier;

		// Token: 0x040029A6 RID: 10662
		public SimpleCurveEvaluator PerformanceBonusCurve;

		// Token: 0x040029A7 RID: 10663
		public FlavorTextDefinition CVFlavorText;

		// Token: 0x040029A8 RID: 10664
		public bool UseBungleBonus;

		/// <summary>
		/// Called when the game mode unloads its assets; the config holds nothing to release.
		/// </summary>
		public void OnUnloaded() { }
	}
}
