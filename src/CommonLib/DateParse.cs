/*
 * Turns fixed-width digit strings into DateTime values with the invariant culture. The
 * DateTime-returning methods throw on text that does not match their pattern exactly, while the
 * bool methods report a mismatch instead. Every public method passes one fixed pattern to one of
 * the two private helpers.
 */
using System;
using System.Globalization;

namespace CommonLib
{
	/// <summary>
	/// 日付文字列 "yyyyMMdd"、"yyyyMM"、"yyyyMMddHHmmss" の解釈。
	/// </summary>
	public static class DateParse
	{
		public static DateTime Ymd(string str)
		{
			return parse(str, "yyyyMMdd");
		}

		/// <summary>
		/// False leaves dt at DateTime.MinValue.
		/// </summary>
		public static bool Ymd(string str, out DateTime dt)
		{
			return tryParse(str, "yyyyMMdd", out dt);
		}

		/// <summary>
		/// The first day of the month.
		/// </summary>
		public static DateTime Ym(string str)
		{
			return parse(str, "yyyyMM");
		}

		public static DateTime Ymdhms(string str)
		{
			return parse(str, "yyyyMMddHHmmss");
		}

		public static bool IsYm(string str)
		{
			DateTime dt;
			return tryParse(str, "yyyyMM", out dt);
		}

		public static bool IsYmd(string str)
		{
			DateTime dt;
			return tryParse(str, "yyyyMMdd", out dt);
		}

		public static bool IsYmdhms(string str)
		{
			DateTime dt;
			return tryParse(str, "yyyyMMddHHmmss", out dt);
		}

		static DateTime parse(string str, string format)
		{
			return DateTime.ParseExact(str, format, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// DateTimeStyles.None allows no surrounding spaces, so "20240105 " with a trailing space
		/// fails.
		/// </summary>
		static bool tryParse(string str, string format, out DateTime dt)
		{
			return DateTime.TryParseExact(str, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt);
		}
	}
}
