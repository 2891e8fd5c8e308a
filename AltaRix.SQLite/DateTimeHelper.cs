/*
 * Converts between DateTime and whole seconds from Epoch; the tick division truncates, so Epoch
 * plus 90.7 seconds gives 90.
 */
using System;

namespace AltaRix.SQLite
{
	public static class DateTimeHelper
	{
		public static readonly DateTime Epoch = new DateTime(2008, 1, 1, 0, 0, 0);

		public static long DateTimeToEpochSeconds(this DateTime value)
		{
			return (value.Ticks - Epoch.Ticks)/TimeSpan.TicksPerSecond;
		}

		public static DateTime EpochSecondsToDateTime(this long value)
		{
			return new DateTime(value*TimeSpan.TicksPerSecond + Epoch.Ticks);
		}
	}
}
