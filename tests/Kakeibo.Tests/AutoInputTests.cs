/*
 * Covers automatic entries and favourites: a due entry is booked once into the month and moves on
 * a month, a new user database seeds unused entries, edits on the UcAutoInput page are stored when
 * a row or the page is left, and a favourite without a category is left out of the category layer.
 * Entry builds and stores one entry due on day 1 with no holiday rule. new AccountAutoInput(true)
 * reads the full editing list, and the parameterless form is expected to be empty when nothing is
 * due.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CommonLib;
using Kakeibo_cs;
using Kakeibo_cs.Lib;
using Xunit;

namespace Kakeibo.Tests
{
	public class AutoInputTests : LoggedInTest
	{
		/// <summary>
		/// Insert day 1 with no holiday rule keeps the date on day 1 of the given month;
		/// RefrectData stores the entry.
		/// </summary>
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
			// Both entries are due this month, but only the used one may be booked.
			Entry("家賃", true, today.ToString("yyyyMM"));
			Entry("駐車場", false, today.ToString("yyyyMM"));

			// As the ledger does each time it opens.
			new AccountAutoInput().InsertAccountRows();
			// Called twice, yet exactly one row is expected, so the first call must already have
			// moved the entry on to next month.
			new AccountAutoInput().InsertAccountRows();

			var month = new AccountMonth(today);
			AccountRow booked = month.Cast<AccountRow>().Single(r => r.IsRegisterd);
			Assert.Equal("家賃", booked.Content);
			// The booked date is day 01 of the current month.
			Assert.Equal(today.ToString("yyyyMM") + "01", booked.Date.DateStr);
			AutoInputData read = new AccountAutoInput(true).Cast<AutoInputData>().First(a => a.Content == "家賃");
			Assert.Equal(today.AddMonths(1).ToString("yyyyMM"), read.NextInsertYm.ToString("yyyyMM"));
			Assert.Equal(AutoInputHolidayKey.None, read.Holiday.Key);
		}

		[Fact]
		public void SeedEntriesLoadUnusedWithTheirHolidayRuleAndAFutureDate()
		{
			// With only the seeds stored, the editing list holds 8 rows: the 3 registered seeds
			// and blank rows.
			var edit = new AccountAutoInput(true);

			var seeds = edit.Cast<AutoInputData>().Where(a => a.IsRegisterd).ToList();
			Assert.Equal(new[] { "電気", "水道", "ガス" }, seeds.Select(a => a.Content));
			// The insert days are paired with the names in the same order: 25, 10 and 10.
			Assert.Equal(new int?[] { 25, 10, 10 }, seeds.Select(a => a.InsertDay));
			Assert.All(seeds, a => Assert.Equal(AutoInputHolidayKey.AfterHoliday, a.Holiday.Key));
			Assert.All(seeds, a => Assert.False(a.Use));
			Assert.All(seeds, a => Assert.True(a.NextInsert > DateTime.Today));
			Assert.Equal(8, edit.Count);
			Assert.Empty(new AccountAutoInput());
		}

		[Fact]
		public void EditsInThePageAreSavedWhenTheRowOrThePageIsLeft()
		{
			using (var form = new Form())
			{
				var page = new UcAutoInput();
				form.Controls.Add(page);
				form.Show();
				page.Init(kakeibo);
				DataGridView[] grids = page.Controls.OfType<DataGridView>().ToArray();
				DataGridView entries = grids[0], favorites = grids[1];

				// In the first blank row (its read-only next date cell is current, so no editor holds a
				// cell): day, holiday rule and content; then another row is entered.
				entries.CurrentCell = entries[9, 3];
				entries[0, 3].Value = 5;
				entries[1, 3].Value = AutoInputHoliday.StrNone;
				entries[3, 3].Value = "家賃";
				entries.CurrentCell = entries[0, 0];
				// Moving to row 0 left row 3, which stored it; index 3 is the first row after the
				// three seeds.
				Assert.Equal("家賃", new AccountAutoInput(true)[3].Content);
				// A favourite edited in its row, then the page is left.
				favorites.CurrentCell = favorites[0, 0];
				favorites[2, 0].Value = "イオンモール";
				// The favourite's row was not left, so only SaveWhenLeave can store this edit.
				page.SaveWhenLeave();
			}

			AutoInputData saved = new AccountAutoInput(true)[3];
			Assert.Equal("家賃", saved.Content);
			Assert.Equal(5, saved.InsertDay);
			Assert.Equal(AutoInputHolidayKey.None, saved.Holiday.Key);
			Assert.True(saved.NextInsert > DateTime.Today);
			Assert.Equal("イオンモール", new AccountFavorite(true)[0].Content);
		}

		[Fact]
		public void FavoriteWithoutACategoryIsLeftOutOfTheCategoryLayer()
		{
			// No Category is set, so this favourite must not appear in the layer.
			new AccountFavoriteData { Content = "ローソン", Use = true, Sort = 4 }.RefrectData();

			using (var layer = new Kakeibo_cs.DGV.SupportLayerCategory())
			{
				var favorites = layer.Controls.Cast<Control>().Where(c => c.Tag is AccountFavoriteData);
				// Only the four favourites with categories are expected, in their order.
				Assert.Equal(new[] { "イオン", "マツモトキヨシ", "セブンイレブン", "マクドナルド" }, favorites.Select(c => ((AccountFavoriteData)c.Tag).Content));
			}
		}
	}
}
