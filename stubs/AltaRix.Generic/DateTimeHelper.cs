// Stand-in for the maker's generic library, which cannot be had: only the members the program calls.
using System;

namespace AltaRix.Generic
{
	public static class DateTimeHelper
	{
		/// <summary>True when the two dates lie in different calendar weeks (weeks start on Monday).</summary>
		public static bool InDifferentWeek(DateTime a, DateTime b)
		{
			return WeekStart(a) != WeekStart(b);
		}

		public static bool InDifferentMonth(DateTime a, DateTime b)
		{
			return a.Year != b.Year || a.Month != b.Month;
		}

		private static DateTime WeekStart(DateTime value)
		{
			return value.Date.AddDays(-(((int) value.DayOfWeek + 6) % 7));
		}
	}
}
