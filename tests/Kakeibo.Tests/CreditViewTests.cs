/*
 * Checks card statements built from ledger rows. Rows are written through the shared Write helper
 * into an AccountMonth, tagged with a card, then read back through AccountCredit for a card and a
 * date. The page tests put UcCreditView in a shown form and reach its private grid by reflection.
 * They raise the grid's protected click and hover handlers directly, then read the labels, the
 * month list and the grid's layout. Each test runs on the user logged in by LoggedInTest.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Kakeibo_cs;
using Kakeibo_cs.Lib;
using Xunit;
using KakeiboGrid = Kakeibo_cs.DGV.Kakeibo;

namespace Kakeibo.Tests
{
	/// <summary>
	/// The card statements: which rows a card's month holds, its totals, and the page showing them.
	/// </summary>
	public class CreditViewTests : LoggedInTest
	{
		/// <summary>
		/// The card most rows are tagged with; the constructor stores it with Update before any
		/// test writes a row that refers to it.
		/// </summary>
		readonly CreditData card = new CreditData { Name = "地元カード" };

		public CreditViewTests()
		{
			card.Update();
		}

		/// <summary>
		/// Write sets no card, so the row is found again by its content and the card is set on it
		/// afterwards, followed by RefrectData. Each content must be unique within its month or
		/// Single throws. Passing null leaves a row with no card, like the cash row below.
		/// </summary>
		static AccountRow writeCard(DateTime date, string content, int amount, CreditData credit)
		{
			var month = new AccountMonth(date);
			Write(month, date.Day, 5, content, amount);
			AccountRow row = month.Cast<AccountRow>().Single(r => r.Content == content);
			row.Credit = credit;
			row.RefrectData();
			return row;
		}

		static string[] contents(AccountCredit credit)
		{
			// Keeps registered rows only, so the statement's blank rows drop out; the order is the
			// statement's own, which the tests compare against day order.
			return credit.Cast<AccountRow>().Where(r => r.IsRegisterd).Select(r => r.Content).ToArray();
		}

		/// <summary>
		/// The card page, shown in the form and started as the program starts it.
		/// </summary>
		UcCreditView showView(Form form)
		{
			var view = new UcCreditView(kakeibo);
			form.Controls.Add(view);
			form.Show();
			view.Init();
			return view;
		}

		static KakeiboGrid gridOf(UcCreditView view)
		{
			// The grid is a private field named dgv. If that field is renamed, GetField returns
			// null and the GetValue call throws.
			return (KakeiboGrid)typeof(UcCreditView).GetField("dgv", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
		}

		[Fact]
		public void MonthHoldsTheCardsRowsUsedInThatCalendarMonth()
		{
			// Rows on each side of May test both month edges: 30 April and 1 June fall outside,
			// while 1 May and 31 May fall inside.
			writeCard(new DateTime(2024, 4, 30), "前月末", 100, card);
			writeCard(new DateTime(2024, 5, 1), "月初", 200, card);
			writeCard(new DateTime(2024, 5, 31), "月末", 400, card);
			// Another card's row and a row with no card share May but stay out of this card's
			// statement.
			writeCard(new DateTime(2024, 5, 15), "他のカード", 800, new CreditList()[2]);
			writeCard(new DateTime(2024, 5, 16), "現金", 1600, null);
			writeCard(new DateTime(2024, 6, 1), "翌月初", 3200, card);

			// Any day of May selects the May statement; here the 20th is used, and End comes out
			// as 31 May.
			var credit = new AccountCredit(card, new DateTime(2024, 5, 20));
			Assert.Equal(new[] { "月初", "月末" }, contents(credit));
			// 600 = 200 + 400, the two May rows of this card.
			Assert.Equal(600, credit.Total);
			Assert.Equal(new DateTime(2024, 5, 31), credit.End);
			// CreditDataAllOne takes the rows of every card, so the other card's row joins in
			// while the cardless row still does not. In the month list below, June holds 3200 from
			// 1 June, May 600 and April 100 from 30 April; August, July and March have no rows of
			// this card and sum to 0.
			Assert.Equal(new[] { "月初", "他のカード", "月末" }, contents(new AccountCredit(new CreditDataAllOne(), new DateTime(2024, 5, 20))));
			// A month long past lists six months back from three months after it.
			Assert.Equal(new[] { "202408:0", "202407:0", "202406:3200", "202405:600", "202404:100", "202403:0" },
				credit.ListMonthSum().Select(m => m.Date.ToString("yyyyMM") + ":" + m.Sum));
		}

		[Fact]
		public void ConfirmedRowCountsApartAndLeavesTheUnconfirmedOnlyList()
		{
			var may = new DateTime(2024, 5, 1);
			writeCard(new DateTime(2024, 5, 3), "牛角", 3000, card);
			// Only the 9 May row is marked confirmed; the 3 May row stays unconfirmed.
			writeCard(new DateTime(2024, 5, 9), "大戸屋", 800, card).SetCreditConfirm(AccountRow.CreditConfirmType.Confirmed);

			var credit = new AccountCredit(card, may);
			Assert.Equal(800, credit.ConfirmTotal);
			Assert.Equal(3000, credit.NotYetConfirmTotal);
			// 3800 = 800 confirmed + 3000 not yet confirmed.
			Assert.Equal(3800, credit.Total);

			// NotYetConfirmOnly drops the confirmed row from both the statement and its month
			// sums, so May sums 3000 rather than 3800.
			var notYet = new AccountCredit(card, may, AccountCredit.ConstractFlag.NotYetConfirmOnly);
			Assert.Equal(new[] { "牛角" }, contents(notYet));
			Assert.Equal(3000, notYet.ListMonthSum().Single(m => m.Date.Month == 5).Sum);
		}

		[Fact]
		public void StampClickConfirmsTheRowAndTheMonthListAndGridFitThePage()
		{
			// Written today so the row falls in the month the page opens on, which the month
			// list's first item asserts below.
			writeCard(DateTime.Today, "牛角", 3000, card);
			using (var form = new Form())
			{
				var view = showView(form);
				Func<string, Control> find = name => view.Controls.Find(name, true).Single();
				var dgv = gridOf(view);

				// OnCellClick is protected on DataGridView, so it is invoked by reflection on the
				// stamp column of row 0, as a mouse click on that cell would be.
				typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic)
					.Invoke(dgv, new object[] { new DataGridViewCellEventArgs(dgv.Columns["Confirm"].Index, 0) });
				// Amounts are shown with a thousands separator, so 3000 becomes "3,000", and the
				// unconfirmed total falls to 0.
				Assert.Equal("3,000", find("labelConfirmTotal").Text);
				Assert.Equal("0", find("labelNotYetConfirmTotal").Text);
				// A fresh AccountCredit reads the store again, which shows the click wrote the
				// confirmation and not only the labels.
				Assert.Equal(3000, new AccountCredit(card, DateTime.Today).ConfirmTotal);

				// Six months, one under another inside the left menu.
				var months = find("fPanelMonthList").Controls.OfType<PanelCreditViewListItem>().ToList();
				Assert.Equal(6, months.Count);
				// The first item is the current month: year and month, a full-width space, then
				// the amount with the yen sign.
				Assert.Equal(DateTime.Today.ToString("yyyy年M月") + "　3,000円", months[0].Controls[0].Text);
				// No item may run past the left menu's right edge.
				Assert.All(months, m => Assert.InRange(m.Right, 0, find("fPanelLeftMenu").Width));
				// A later item sits lower, so the list runs top to bottom rather than side by
				// side.
				Assert.True(months[1].Top > months[0].Top);
				// The grid reaches its panel's right edge (5 px off in the designer), so the stamp column is in view.
				Assert.InRange(find("panelDgv").Width - dgv.Right, 0, 10);
			}
		}

		[Fact]
		public void FilterSwitchDisposesTheOldMonthItemsAndAStampHoverNeedsNoCurrentCell()
		{
			writeCard(DateTime.Today, "牛角", 3000, card);
			using (var form = new Form())
			{
				var view = showView(form);
				Control monthList = view.Controls.Find("fPanelMonthList", true).Single();
				var months = monthList.Controls.OfType<PanelCreditViewListItem>().ToList();
				((CheckBox)view.Controls.Find("checkBoxNotYetConfirmOnly", true).Single()).Checked = true;
				// Ticking the filter rebuilds the month list: every item captured before the
				// switch is disposed, and a new set of six takes its place.
				Assert.All(months, m => Assert.True(m.IsDisposed));
				Assert.Equal(6, monthList.Controls.OfType<PanelCreditViewListItem>().Count());

				// With no cell current, a hover still lights an unconfirmed row's stamp; only a memo edit writes a row.
				var dgv = gridOf(view);
				// With CurrentCell cleared, the hover handler cannot rely on a current cell.
				dgv.CurrentCell = null;
				// The protected OnCellMouseEnter is raised by reflection on the stamp cell of the
				// one unconfirmed row.
				typeof(DataGridView).GetMethod("OnCellMouseEnter", BindingFlags.Instance | BindingFlags.NonPublic)
					.Invoke(dgv, new object[] { new DataGridViewCellEventArgs(dgv.Columns["Confirm"].Index, 0) });
				// A non-null value means the hover put something into the stamp cell.
				Assert.NotNull(dgv[dgv.Columns["Confirm"].Index, 0].Value);
			}
		}
	}
}
