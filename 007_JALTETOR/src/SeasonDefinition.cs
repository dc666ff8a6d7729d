/*
 * A season is active when any of its date windows holds the given time, and always when it lists
 * none.
 */
using System;
using BELLENO.Core.Serialisation;

namespace JALTETOR
{
	public class SeasonDefinition : ScriptableObjectWithID
	{
		public bool IsActive(DateTime now)
		{
			Date[] dates = this.Dates;
			if (dates == null || dates.Length <= 0)
			{
				return true;
			}
			return Array.Exists<Date>(this.Dates, (Date d) => d.IsActive(now));
		}

		public Date[] Dates;
	}
}
