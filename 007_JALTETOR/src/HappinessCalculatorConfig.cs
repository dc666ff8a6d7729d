/*
 * Data asset holding one serializable block of happiness tuning: a base value and rate, a min/max
 * range for each attribute and for environment, career and salary factors, and curve evaluators
 * for tuition fees and personal goals.
 */
using System;
using BELLENO.Core.Serialisation;

namespace JALTETOR
{
	public class HappinessCalculatorConfig : ScriptableObjectWithID
	{
		[Serializable]
		public struct SSettings
		{
			public MinMax GetAttributeMinMax(EAttribute attribute)
			{
				return default;
			}

			public float BaseHappiness;
			public float HappinessRate;
			public MinMax MinMaxEnergy;
			public MinMax MinMaxHygiene;
			public MinMax MinMaxHunger;
			public MinMax MinMaxThirst;
			public MinMax MinMaxToilet;
			public MinMax MinMaxLitter;
			public MinMax MinMaxFun;
			public MinMax MinMaxHealth;
			public MinMax MinMaxSober;
			public MinMax MinMaxEnvironmentAttractiveness;
			public MinMax MinMaxEnvironmentThermalComfort;
			public MinMax MinMaxAccommodation;
			public MinMax MinMaxClub;
			public MinMax MinMaxRelationships;
			public MinMax MinMaxRoomPrestige;
			public SimpleCurveEvaluator CurveTuitionFee;
			public SimpleCurveEvaluator CurveStudentPersonalGoals;
			public MinMax MinMaxCareer;
			public MinMax MinMaxSalary;
			public SimpleCurveEvaluator CurveStaffPersonalGoals;
		}

		/// <summary>
		/// A plain float range; nothing here enforces that Min is not greater than Max.
		/// </summary>
		[Serializable]
		public struct MinMax
		{
			public float Min;
			public float Max;
		}

		/// <summary>
		/// Because SSettings is a struct, copying it into a local gives a separate value, so edits
		/// to that copy do not change the asset.
		/// </summary>
		public SSettings Settings;
	}
}
