using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Schedule singleton: the current range of the year.
/// </summary>
public struct ESScheduleDateRange : IComponentData
{
	public int NumberOfPeriods;
	public int PeriodAtBeginningOfWeek1;
	public bool IsSummerBreak;
}
