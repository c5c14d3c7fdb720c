using System;

namespace CommonLib
{
	/// <summary>
	/// 日本の祝日（国民の祝日・振替休日・国民の休日）。
	/// </summary>
	public static class Holiday
	{
		/// <summary>
		/// 祝日、振替休日、国民の休日。Plain Sundays and Saturdays are not holidays here.
		/// </summary>
		public static bool IsHoliday(DateTime date)
		{
			date = date.Date;
			if(isNational(date))
				return true;
			// 振替休日: from 1973-04-12 the day after a Sunday holiday; from 2007 the first
			// non-holiday after it.
			if(date >= new DateTime(1973, 4, 12))
			{
				for(var d = date.AddDays(-1); isNational(d); d = d.AddDays(-1))
				{
					if(d.DayOfWeek == DayOfWeek.Sunday)
						return true;
					if(date.Year < 2007)
						break;
				}
			}
			// 国民の休日: a weekday between two national holidays, from 1985-12-27.
			return date >= new DateTime(1985, 12, 27) && date.DayOfWeek != DayOfWeek.Sunday
				&& isNational(date.AddDays(-1)) && isNational(date.AddDays(1));
		}

		/// <summary>
		/// 銀行の営業日: not Saturday or Sunday, not a holiday, not 12/31 to 1/3.
		/// </summary>
		public static bool IsBusinessDayBank(DateTime date)
		{
			if(date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday || IsHoliday(date))
				return false;
			return !((date.Month == 12 && date.Day == 31) || (date.Month == 1 && date.Day <= 3));
		}

		/// <summary>
		/// 国民の祝日 by the law from 1948-07-20, with its later changes and the one-off days.
		/// </summary>
		static bool isNational(DateTime d)
		{
			if(d < new DateTime(1948, 7, 20))
				return false;
			int y = d.Year, day = d.Day;
			switch(d.Month)
			{
				case 1:
					return day == 1 || (y < 2000 ? day == 15 : isMonday(d, 2));
				case 2:
					return (day == 11 && y >= 1967) || (day == 23 && y >= 2020) || (y == 1989 && day == 24);
				case 3:
					return day == equinox(y, 20.8357, 20.8431, 21.8510);
				case 4:
					return day == 29 || (y == 1959 && day == 10);
				case 5:
					return day == 3 || day == 5 || (day == 4 && y >= 2007) || (y == 2019 && day == 1);
				case 6:
					return y == 1993 && day == 9;
				case 7:
					// 2020 and 2021 moved 海の日 and スポーツの日 for the Olympics.
					if(y == 2020 || y == 2021)
						return y == 2020 ? (day == 23 || day == 24) : (day == 22 || day == 23);
					return y >= 2003 ? isMonday(d, 3) : (y >= 1996 && day == 20);
				case 8:
					return y == 2020 ? day == 10 : y == 2021 ? day == 8 : (y >= 2016 && day == 11);
				case 9:
					return day == equinox(y, 23.2588, 23.2488, 24.2488) || (y >= 2003 ? isMonday(d, 3) : (y >= 1966 && day == 15));
				case 10:
					if(y == 2020 || y == 2021)
						return false;
					return (y >= 2000 ? isMonday(d, 2) : (y >= 1966 && day == 10)) || (y == 2019 && day == 22);
				case 11:
					return day == 3 || day == 23 || (y == 1990 && day == 12);
				default:
					return day == 23 && y >= 1989 && y <= 2018;
			}
		}

		/// <summary>
		/// The n-th Monday of the month.
		/// </summary>
		static bool isMonday(DateTime d, int n)
		{
			return d.DayOfWeek == DayOfWeek.Monday && (d.Day - 1) / 7 == n - 1;
		}

		/// <summary>
		/// 春分・秋分の日 by the usual formula, with its constants for 1900-1979, 1980-2099 and
		/// 2100-2150.
		/// </summary>
		static int equinox(int y, double c1900, double c1980, double c2100)
		{
			double c = y < 1980 ? c1900 : y < 2100 ? c1980 : c2100;
			return (int)(c + 0.242194 * (y - 1980) - (y - (y < 1980 ? 1983 : 1980)) / 4);
		}
	}
}
