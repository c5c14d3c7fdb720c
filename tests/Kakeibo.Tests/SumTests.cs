/*
 * Checks month sums and the page that shows them. Rows are written through Write, then either
 * MonthSum is built for a month and read cell by cell, or UcSum is shown and its grid read by row
 * header. MonthSum's table has a row per category and three sum rows, with month columns named
 * yyyyMM. cell finds a row by category name or by RowType. One test builds a separate database
 * file and reads its oldest date through Account.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Kakeibo_cs;
using Kakeibo_cs.Lib;
using Xunit;

namespace Kakeibo.Tests
{
	/// <summary>
	/// The sums page and the month sums it shows.
	/// </summary>
	public class SumTests : LoggedInTest
	{
		/// <summary>
		/// Month column values of a sum table, by category name or sum row type.
		/// </summary>
		static object cell(MonthSum sum, string row, string month)
		{
			// A row holds either a CategoryData or a RowType; Single throws when no row, or more
			// than one, matches.
			DataRow found = sum.DataTable.Rows.Cast<DataRow>().Single(r =>
				r["Category"] is CategoryData ? ((CategoryData)r["Category"]).Name == row : ((MonthSum.RowType)r["RowType"]).ToString() == row);
			return found[month];
		}

		[Fact]
		public void SumPageShowsTheRowsOfTheMonthPerCategoryAndInTheTotals()
		{
			var may = new AccountMonth(new DateTime(2024, 5, 1));
			Write(may, 25, 1, null, 250000);
			Write(may, 3, 5, "牛角", 4200);
			Write(may, 10, 5, "大戸屋", 800);
			Write(may, 12, 6, "洗剤", 300);
			// 20 May places the page in May.
			kakeibo.Date = new DateTime(2024, 5, 20);

			using(var form = new Form())
			{
				// As PageController.ShowUcSum joins it.
				var page = new UcSum(kakeibo);
				form.Controls.Add(page);
				form.Show();
				page.EnableSwitch();
				// ClearReload comes between EnableSwitch and Init, so Init runs with no reload
				// pending.
				kakeibo.ClearReload();
				page.Init();
				var dgv = (DataGridView)page.Controls.Find("dgvMonths", true).Single();
				// The grid is drawn once into a throwaway bitmap before its cells are read.
				dgv.DrawToBitmap(new Bitmap(dgv.Width, dgv.Height), new Rectangle(Point.Empty, dgv.Size));

				// The data starts this month, so the window opens on it.
				Assert.Equal("2024年5月", dgv.Columns[0].HeaderText);
				// Keyed by row header text; a duplicate header makes ToDictionary throw.
				var shown = dgv.Rows.Cast<DataGridViewRow>().ToDictionary(r => (string)r.HeaderCell.Value, r => r.Cells[0].Value);
				Assert.Equal(250000, shown["給与"]);
				Assert.Equal(5000, shown["食費"]);
				Assert.Equal(300, shown["日用品"]);
				Assert.Equal(250000, shown["収入合計"]);
				Assert.Equal(5300, shown["支出合計"]);
				// 5300 = 4200 + 800 + 300, and 244700 = 250000 − 5300.
				Assert.Equal(244700, shown["収支"]);
			}
		}

		[Fact]
		public void MonthSumCountsTheSixMonthsUpToTheLastDayOfTheNewest()
		{
			// Rows on 31 January and 1 August fall just outside the February to July window; 1
			// February and 31 July fall just inside.
			Write(new AccountMonth(new DateTime(2024, 1, 1)), 31, 5, "前", 100);
			Write(new AccountMonth(new DateTime(2024, 2, 1)), 1, 5, "初日", 200);
			Write(new AccountMonth(new DateTime(2024, 7, 1)), 31, 5, "末日", 400);
			Write(new AccountMonth(new DateTime(2024, 8, 1)), 1, 5, "後", 800);

			// The July sum covers six months ending with July: 202402 to 202407.
			var sum = new MonthSum(new DateTime(2024, 7, 1));

			Assert.Equal(200, cell(sum, "食費", "202402"));
			Assert.Equal(400, cell(sum, "食費", "202407"));
			// ExpenditureSum over those six months is 200 + 400 = 600; the 100 and 800 rows do not
			// count.
			Assert.Equal(600, Enumerable.Range(2, 6).Sum(m => (int)cell(sum, "ExpenditureSum", "2024" + m.ToString("00"))));
			// Income categories come before spending ones, and the three sum rows close the table.
			Assert.Equal(new[] { "IncomeSum", "ExpenditureSum", "Profit" },
				sum.DataTable.Rows.Cast<DataRow>().Skip(sum.DataTable.Rows.Count - 3).Select(r => ((MonthSum.RowType)r["RowType"]).ToString()));
			// The first row holds an income category.
			Assert.Equal(CategoryInEx.Income, ((CategoryData)sum.DataTable.Rows[0]["Category"]).InEx);
		}

		[Fact]
		public void RowOfACategoryNoLongerInUseCountsOnlyInTheTotals()
		{
			var may = new AccountMonth(new DateTime(2024, 5, 1));
			Write(may, 3, 5, "牛角", 4200);
			Write(may, 12, 6, "洗剤", 300);
			CategoryData daily = new CategoryList()[6];
			daily.Use = false;
			// Switching Use off for category 6 removes its row from the table.
			daily.Update();

			var sum = new MonthSum(new DateTime(2024, 5, 1));

			Assert.DoesNotContain(sum.DataTable.Rows.Cast<DataRow>(), r => r["Category"] is CategoryData && ((CategoryData)r["Category"]).Id == 6);
			// 4500 = 4200 + 300, as the unused category's row still counts in ExpenditureSum.
			Assert.Equal(4500, cell(sum, "ExpenditureSum", "202405"));
			// With no income, Profit is 0 − 4500.
			Assert.Equal(-4500, cell(sum, "Profit", "202405"));
		}

		[Fact]
		public void AmountsOfTheOtherKindOrWithoutCategoryDoNotBreakTheSums()
		{
			var may = new AccountMonth(new DateTime(2024, 5, 1));
			Write(may, 25, 1, null, 250000);
			Write(may, 12, 6, "洗剤", 300);
			// A refund typed into the income cell of a spending category, which has no spending that month.
			var june = new AccountMonth(new DateTime(2024, 6, 1));
			// Set by hand rather than through Write, which would put 500 into Expenditure for a
			// spending category.
			june[0].Day = 4;
			june[0].Category = june.Category[5];
			june[0].Income = 500;
			june.UpdateRow(0);
			// Income in a spending category is not added to that category's cell, which stays 0.
			Assert.Equal(0, cell(new MonthSum(new DateTime(2024, 6, 1)), "食費", "202406"));

			// Deleted categories leave an income row and a spending row without one.
			var setting = new AccountCategorySetting();
			// Deleting categories 1 and 6 leaves their rows with no category.
			setting.DeleteData(setting[1]);
			setting.DeleteData(setting[6]);
			var sum = new MonthSum(new DateTime(2024, 5, 1));
			// Rows without a category still count in the totals: 250000 income and 300 spending.
			Assert.Equal(250000, cell(sum, "IncomeSum", "202405"));
			Assert.Equal(300, cell(sum, "ExpenditureSum", "202405"));
		}

		[Fact]
		public void OldestDateIsReadFromTheGivenDatabase()
		{
			// A fresh file name so the database is separate from the logged-in user's.
			var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
			using(var db = new KakeiboDatabase(file))
			{
				// InitializeUser creates the tables, so the insert finds an AccountRow table.
				CurrentVersionDatabase.InitializeUser(db.GetDbAccess());
				db.GetDbAccess().Execute("INSERT INTO AccountRow(Date) VALUES('20200105')");
				// 20200105 is read back as 5 January 2020 from this database, not from the
				// logged-in user's.
				Assert.Equal(new DateTime(2020, 1, 5), new Account(db.GetDbAccess()).GetOldestDate());
			}
			// Deleted after the using block has disposed the database.
			File.Delete(file);
		}
	}
}
