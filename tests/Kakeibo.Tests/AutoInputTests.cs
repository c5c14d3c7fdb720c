using System;
using System.Linq;
using CommonLib;
using Kakeibo_cs.Lib;
using Xunit;

namespace Kakeibo.Tests
{
	public class AutoInputTests : LoggedInTest
	{
		static AutoInputData Entry(string content, bool use, string nextInsertYm)
		{
			// Day 1 of this month is never after today, and day 1 of next month always is.
			var entry = new AutoInputData(SystemClock.Instance, 1, nextInsertYm)
			{
				Holiday = new AutoInputHoliday(AutoInputHolidayKey.None),
				Use = use,
				Content = content,
				Expenditure = 50000,
			};
			entry.RefrectData();
			return entry;
		}

		[Fact]
		public void DueEntryIsBookedOnceWhenTheLedgerOpensAndMovesOnAMonth()
		{
			DateTime today = DateTime.Today;
			Entry("家賃", true, today.ToString("yyyyMM"));
			Entry("駐車場", false, today.ToString("yyyyMM"));

			// As the ledger does each time it opens.
			new AccountAutoInput().InsertAccountRows();
			new AccountAutoInput().InsertAccountRows();

			var month = new AccountMonth(today);
			AccountRow booked = month.Cast<AccountRow>().Single(r => r.IsRegisterd);
			Assert.Equal("家賃", booked.Content);
			Assert.Equal(today.ToString("yyyyMM") + "01", booked.Date.DateStr);
			AutoInputData read = new AccountAutoInput(true).Cast<AutoInputData>().First(a => a.Content == "家賃");
			Assert.Equal(today.AddMonths(1).ToString("yyyyMM"), read.NextInsertYm.ToString("yyyyMM"));
			Assert.Equal(AutoInputHolidayKey.None, read.Holiday.Key);
		}

		[Fact]
		public void SeedEntriesLoadUnusedWithTheirHolidayRuleAndAFutureDate()
		{
			var edit = new AccountAutoInput(true);

			var seeds = edit.Cast<AutoInputData>().Where(a => a.IsRegisterd).ToList();
			Assert.Equal(new[] { "電気", "水道", "ガス" }, seeds.Select(a => a.Content));
			Assert.Equal(new int?[] { 25, 10, 10 }, seeds.Select(a => a.InsertDay));
			Assert.All(seeds, a => Assert.Equal(AutoInputHolidayKey.AfterHoliday, a.Holiday.Key));
			Assert.All(seeds, a => Assert.False(a.Use));
			Assert.All(seeds, a => Assert.True(a.NextInsert > DateTime.Today));
			Assert.Equal(8, edit.Count);
			Assert.Empty(new AccountAutoInput());
		}
	}
}
