/*
 * Static helpers that turn numbers and string lists into short display text for dates, counts and
 * ordinal levels.
 */
using System;
using System.Collections.Generic;

namespace JALTETOR
{
	public static class GameStringUtils
	{
		/// <summary>
		/// True for a null or empty text, or one of white space only.
		/// </summary>
		public static bool IsNullOrBlank(this string text)
		{
			return string.IsNullOrWhiteSpace(text);
		}

		/// <summary>
		/// The words joined into one text, separated by the separator (a space by default).
		/// </summary>
		public static string Join(this IEnumerable<string> words, string separator = " ")
		{
			return string.Join(separator, words);
		}

		public static string FormatYear(int year, bool shorthand = false)
		{
			// Shorthand keeps year % 2000 padded to two digits, so 2024 gives "24". The full form
			// prints the number as is.
			return shorthand ? String.Format("{0:00}", year % 2000) : String.Format("{0}", year);
		}

		public static string FormatMonth(int month)
		{
			switch (month)
			{
				// Any month outside 1 to 12, such as 0 or 13, falls through to "Jan".
				default:
				case 1:
					return "Jan";

				case 2:
					return "Feb";

				case 3:
					return "Mar";

				case 4:
					return "Apr";

				case 5:
					return "May";

				case 6:
					return "Jun";

				case 7:
					return "Jul";

				case 8:
					return "Aug";

				case 9:
					return "Sep";

				case 10:
					return "Oct";

				case 11:
					return "Nov";

				case 12:
					return "Dec";
			}
		}

		public static string FormatMonthNumber(int month)
		{
			// Pads to at least two digits: 3 gives "03", and 12 stays "12".
			return String.Format("{0:00}", month);
		}

		public static string FormatDays(int numberOfDays)
		{
			// Only exactly 1 is singular; 0 gives "0 DAYS".
			if (numberOfDays == 1)
			{
				return "1 DAY";
			}
			else
			{
				return numberOfDays.ToString() + " DAYS";
			}
		}

		public static string GetCountOnCampus(int count)
		{
			return count + " ON CAMPUS";
		}

		public static string GetCountInRoom(int count)
		{
			return count + " IN ROOM";
		}

		public static string MakeStringFromList(List<string> list, string delimiter = ", ")
		{
			// An empty list gives an empty text. Otherwise the delimiter goes only between items,
			// so ["a","b"] gives "a, b".
			if (list.Count <= 0)
			{
				return "";
			}

			string ret = list[0];

			for (int index = 1; index < list.Count; ++index)
			{
				ret += delimiter;
				ret += list[index];
			}

			return ret;
		}



		public static string FormatPrestigeLevel(int level, bool shorthand)
		{
			if (shorthand)
			{
				return level.ToString();
			}
			else
			{
				// Levels 1 to 3 get their own suffixes and every other level takes "th", so 4
				// gives "4th".
				switch (level)
				{
					default:
						return String.Format("{0}th", level);

					case 1:
						return "1st";

					case 2:
						return "2nd";

					case 3:
						return "3rd";
				}
			}

		}
	}
}
