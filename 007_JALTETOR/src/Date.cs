/*
 * Decides whether a time falls inside a yearly window given as day-and-month text, where a missing
 * start or end means the first or last day of the year.
 */
using System;

namespace JALTETOR
{
	[Serializable]
	public struct Date
	{
		public bool IsActive(DateTime now)
		{
			string fromDate = string.IsNullOrEmpty(this.FromDate) ? "1 January" : this.FromDate;
			string tillDate = string.IsNullOrEmpty(this.TillDate) ? "31 December" : this.TillDate;
			fromDate = string.Format("{0} {1}", fromDate, now.Year.ToString());
			tillDate = string.Format("{0} {1}", tillDate, now.Year.ToString());
			DateTime dateTime;
			if (!DateTime.TryParse(fromDate, out dateTime))
			{
				dateTime = new DateTime(now.Year, 1, 1, 0, 0, 0);
			}
			DateTime dateTime2;
			if (!DateTime.TryParse(tillDate, out dateTime2))
			{
				dateTime2 = new DateTime(now.Year, 12, 31, 0, 0, 0);
			}
			// The end check compares dates only, so all of the last day counts. A window whose end
			// comes before its start in the year never matches.
			return now >= dateTime && now.Date <= dateTime2.Date;
		}

		public string FromDate;

		public string TillDate;
	}
}
