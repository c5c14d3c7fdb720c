using System;

namespace CommonLib
{
	public static class Date
	{
		public static DateTime BeginningOfMonth(DateTime dt)
		{
			return new DateTime(dt.Year, dt.Month, 1);
		}

		public static DateTime EndOfMonth(DateTime dt)
		{
			return new DateTime(dt.Year, dt.Month, DateTime.DaysInMonth(dt.Year, dt.Month));
		}

		/// <summary>
		/// 曜日を漢字1文字で。
		/// </summary>
		public static string GetWeek1Str(DateTime dt)
		{
			return "日月火水木金土".Substring((int)dt.DayOfWeek, 1);
		}

		/// <summary>
		/// "yyyyMMdd" whose day may pass the end of the month: such a day becomes the month's last
		/// day, so "20230230" gives 2023-02-28.
		/// </summary>
		public static DateTime GetDateNotOver(string yyyyMMdd)
		{
			var month = DateParse.Ym(yyyyMMdd.Substring(0, 6));
			int day = int.Parse(yyyyMMdd.Substring(6));
			return month.AddDays(Math.Min(day, DateTime.DaysInMonth(month.Year, month.Month)) - 1);
		}
	}
}
