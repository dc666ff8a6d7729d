/*
 * Tuning for staff satisfaction: interpolation rates for environment and thermal comfort, weights
 * for career, needs, environment, thermal comfort and salary, a career smoothing time, and curves
 * for career and salary.
 */
using System;

namespace JALTETOR;

[Serializable]
public struct StaffSatisfactionSettings
{
	public float EnvironmentInterpolationRate;

	public float ThermalComfortInterpolationRate;

	public float WeightCareer;

	public float WeightNeeds;

	public float WeightEnvironment;

	public float WeightThermalComfort;

	public float WeightSalary;

	public float CareerSmoothTimeInYears;

	public SimpleCurveEvaluator CareerCurve;

	public SimpleCurveEvaluator SalaryCurve;

	public EnvironmentSatisfaction EnvironmentTemperature;
}
