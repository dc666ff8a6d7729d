using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CampusEvents
{
	/// <summary>
	/// Triggered when a new month has started in campus.
	/// </summary>
	public class TimelineUpdate : IGameEvent
	{
		/// <summary>
		/// Period, Month and Year together identify the month that has just begun.
		/// </summary>
		public int Period;
		public int Month;
		public int Year;
	}
}
