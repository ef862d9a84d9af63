using System;

namespace BRATAZA
{
	public static class DateTimeExtensions
	{
		/// <summary>
		/// 00:00 of the next day, in the same kind (UTC or local) as the given time.
		/// </summary>
		public static DateTime TomorrowMidnight(this DateTime _oTime)
		{
			return DateTime.SpecifyKind(_oTime.Date.AddDays(1), _oTime.Kind);
		}
	}
}
