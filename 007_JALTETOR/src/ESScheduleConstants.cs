using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Schedule singleton: the constants of the timetable.
/// </summary>
public struct ESScheduleConstants : IComponentData
{
	public float PeriodDurationInSeconds;
}
