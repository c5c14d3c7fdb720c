/*
 * Drives the ledger page, the main control and the card view inside a real, shown Form, and checks
 * both the grid and a freshly read AccountMonth, so each test confirms what actually reached the
 * database. showAccount builds a page in a fixed order on the shared form. Typing is simulated by
 * making a cell current and setting its editor's text, and a cell is left, which stores the row,
 * by moving CurrentCell elsewhere. Clicks and other mouse events are simulated by invoking the
 * control's protected handlers through reflection. kakeibo and Write are inherited from
 * LoggedInTest.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Kakeibo_cs;
using Kakeibo_cs.DGV;
using Kakeibo_cs.Lib;
using Xunit;
using KakeiboGrid = Kakeibo_cs.DGV.Kakeibo;

namespace Kakeibo.Tests
{
	/// <summary>
	/// The ledger page and the card view, shown in a form as the program does.
	/// </summary>
	public class AccountPageTests : LoggedInTest, IDisposable
	{
		/// <summary>
		/// xUnit builds a new instance for each test, so each test gets its own form; showAccount
		/// may add several pages to it.
		/// </summary>
		readonly Form form = new Form();

		/// <summary>
		/// Because the class names IDisposable again, this hiding method is the one xUnit calls, so
		/// it must call base.Dispose itself; the form and its pages go first.
		/// </summary>
		public new void Dispose()
		{
			form.Dispose();
			base.Dispose();
		}

		/// <summary>
		/// The calendar is set up before the page joins the form, and Init gets the same form that
		/// is shown. Each call builds a new page, so a second call shows the totals of a freshly
		/// built page.
		/// </summary>
		UcAccount showAccount()
		{
			var page = new UcAccount();
			page.CalendarInit();
			form.Controls.Add(page);
			form.Show();
			page.EnableSwitch();
			page.Init(kakeibo, form);
			page.SetDgvAttribute();
			return page;
		}

		/// <summary>
		/// Single throws when no control, or more than one, in the whole subtree has the name, so a
		/// renamed or repeated control fails the test at once.
		/// </summary>
		static T find<T>(Control page, string name) where T : Control
		{
			return (T)page.Controls.Find(name, true).Single();
		}

		/// <summary>
		/// As a user does: enter the cell, type into its editor and leave it.
		/// </summary>
		static void type(KakeiboGrid dgv, DataGridViewColumn column, int row, string text)
		{
			// Relies on the grid entering edit mode when the cell becomes current; otherwise
			// EditingControl is null and this throws. Nothing is stored until the current cell
			// moves on.
			dgv.CurrentCell = dgv[column.Index, row];
			dgv.EditingControl.Text = text;
		}

		/// <summary>
		/// As a click does: call the control's own handler.
		/// </summary>
		static void raise(Control control, string handler, EventArgs e)
		{
			// GetMethod finds a non-public instance method on the runtime type, which reaches
			// protected On… handlers; a wrong name returns null and fails on Invoke.
			control.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
		}

		[Fact]
		public void TypedRowIsSavedAndCountedInTheMonthAfterReload()
		{
			// The ledger date's day differs from the typed day, so the saved date shows that the
			// typed day wins: typing 5 gives a DateStr ending in 05.
			kakeibo.Date = new DateTime(2024, 5, 20);
			var dgv = find<DataGridViewAccount>(showAccount(), "dgv");

			type(dgv, dgv.ColumnDay, 0, "5");
			type(dgv, dgv.ColumnCategory, 0, "食費");
			type(dgv, dgv.ColumnContent, 0, "牛角");
			// The separator is typed as a user would, and the stored value is expected to be 4200.
			type(dgv, dgv.ColumnExpenditure, 0, "4,200");
			// Leaving row 0 for row 1 is what stores the typed row.
			dgv.CurrentCell = dgv[dgv.ColumnDay.Index, 1];

			// A new AccountMonth reads the database, so these asserts check the stored row, not
			// the grid's object.
			AccountRow saved = new AccountMonth(new DateTime(2024, 5, 1))[0];
			Assert.Equal("20240505", saved.Date.DateStr);
			Assert.Equal("食費", saved.Category.Name);
			Assert.Equal("牛角", saved.Content);
			Assert.Equal(4200, saved.Expenditure);
			// A second page is built to see that its total label shows the stored amount,
			// formatted with a separator.
			Assert.Equal("4,200", find<Label>(showAccount(), "labelExpenditure").Text);
		}

		[Fact]
		public void CategoryAddedInTheSettingsCanBeTypedAfterTheSwitchBack()
		{
			kakeibo.Date = new DateTime(2024, 8, 1);
			UcAccount page = showAccount();
			// The category is written to the database after the page already exists, as the
			// settings page would.
			new CategoryData { Name = "ペット", InEx = CategoryInEx.Expenditure, Use = true }.Update();

			// The flag is set before EnableSwitch, and the test expects the typed name to resolve
			// to the new category afterwards.
			kakeibo.NeedReloadCategory = true;
			page.EnableSwitch();
			var dgv = find<DataGridViewAccount>(page, "dgv");
			type(dgv, dgv.ColumnCategory, 0, "ペット");
			dgv.CurrentCell = dgv[dgv.ColumnContent.Index, 0];

			// Moving to the content cell stored the category; GetData must now return a non-null
			// category of that name.
			Assert.Equal("ペット", dgv.GetData(0).Category.Name);
		}

		[Fact]
		public void FavoriteAddedOnTheAutoInputPageIsOfferedInTheLedgerItGoesBackTo()
		{
			var main = new UcMain();
			form.Controls.Add(main);
			form.Show();
			main.Init(kakeibo, () => { }, restore => { }, form);
			PageController.ShowUcAutoInput();
			var page = (UcAutoInput)PageController.DisplayUc;
			// The favourites grid is the second DataGridView in the page's control order.
			DataGridView favorites = page.Controls.OfType<DataGridView>().ToArray()[1];

			// In the first blank row, which is left only by going back.
			favorites.CurrentCell = favorites[0, 4];
			// Columns 1, 2 and 5 receive the category, the content and a flag set to true.
			favorites[1, 4].Value = new CategoryList()[5];
			favorites[2, 4].Value = "ペットフード";
			favorites[5, 4].Value = true;
			// Single throws if the page has more than one button. After the click DisplayUc is
			// expected to be the ledger page again, which the cast below requires.
			page.Controls.OfType<Button>().Single().PerformClick();

			var dgv = find<DataGridViewAccount>((UcAccount)PageController.DisplayUc, "dgv");
			// The category column's drop-down layer must already offer the new favourite, found by
			// the AccountFavoriteData in a control's Tag.
			var layer = (SupportLayerCategory)dgv.ColumnCategory.DropDownButton.SupportLayer;
			Assert.Contains(layer.Controls.Cast<Control>(), c => c.Tag is AccountFavoriteData && ((AccountFavoriteData)c.Tag).Content == "ペットフード");
		}

		[Fact]
		public void MinimizingTheWindowKeepsTheStoredSize()
		{
			var main = new UcMain();
			form.Controls.Add(main);
			form.Show();
			// A window not shown keeps the state it is given (no window manager runs here).
			using(var window = new Form())
			{
				// Init is given a separate, never-shown window, so its state and size change only
				// when the test sets them.
				main.Init(kakeibo, () => { }, restore => { }, window);
				window.Size = new Size(900, 700);
				// As Windows minimizes: the state first, then the small size.
				window.WindowState = FormWindowState.Minimized;
				window.Size = new Size(160, 28);
			}

			// The size before minimizing is what stays stored, and minimizing is not recorded as
			// maximized.
			Assert.Equal(new Size(900, 700), KakeiboConfigs.FormSize);
			Assert.False(KakeiboConfigs.IsFormMaximize);
		}

		[Fact]
		public void CardViewListsTheRowsPaidByCard()
		{
			var card = new CreditData { Name = "地元カード" };
			card.Update();
			// Rows are written in the current month, since UcCreditView is given no date here.
			var month = new AccountMonth(DateTime.Today);
			Write(month, DateTime.Today.Day, 5, "牛角", 3000);
			// The card is attached by assigning from CreditList by id, and UpdateRow(0) stores
			// that change; the second row gets no card.
			month[0].Credit = new CreditList()[card.Id];
			month.UpdateRow(0);
			Write(month, DateTime.Today.Day, 5, "大戸屋", 800);

			var view = new UcCreditView(kakeibo);
			form.Controls.Add(view);
			view.Init();

			// The view's grid is a private field, so it is read by reflection.
			var dgv = (KakeiboGrid)typeof(UcCreditView).GetField("dgv", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
			AccountRow row = dgv.GetData(0);
			Assert.Equal("牛角", row.Content);
			Assert.Equal(card.Id, row.Credit.Id);
			// Row 1 of the view is expected to be unregistered, so the cardless row is not listed.
			Assert.False(dgv.GetData(1).IsRegisterd);
			// The total counts only the card row: 3,000, not 3,800.
			Assert.Equal("3,000", find<Label>(view, "labelTotal").Text);
		}

		[Fact]
		public void RowDeletedFromItsMenuLeavesTheGridTheDatabaseTheCardAndTheTotals()
		{
			var card = new CreditData { Name = "地元カード" };
			card.Update();
			var written = new AccountMonth(new DateTime(2024, 9, 1));
			Write(written, 3, 5, "牛角", 3000);
			written[0].Credit = written.Credit[card.Id];
			written.UpdateRow(0);
			Write(written, 9, 5, "大戸屋", 800);
			kakeibo.Date = new DateTime(2024, 9, 1);
			UcAccount page = showAccount();
			var dgv = find<DataGridViewAccount>(page, "dgv");
			// Mono's right click enters the cell, whose editor then still holds the deleted row's text.
			dgv.CurrentCell = dgv[dgv.ColumnContent.Index, 0];

			System.Drawing.Rectangle cell = dgv.GetCellDisplayRectangle(dgv.ColumnContent.Index, 0, false);
			// A right-button mouse-up 2 px inside row 0's content cell is what targets that row
			// for the row menu.
			raise(dgv, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, cell.X + 2, cell.Y + 2, 0));
			var menu = (ContextMenuStrip)typeof(UcAccount).GetField("contextMenuStripRow", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
			// The menu item is found by its text; Single throws when no item, or several, have it.
			menu.Items.Cast<ToolStripItem>().Single(i => i.Text == "行を削除").PerformClick();
			// Leaving the cell whose editor still held the deleted row's text must not write that
			// text back.
			dgv.CurrentCell = dgv[dgv.ColumnContent.Index, 3];

			// Only the row without a card remains: first in the grid, alone in the database, none
			// left on the card, and the total drops from 3,800 to 800.
			Assert.Equal("大戸屋", dgv.GetData(0).Content);
			Assert.Equal(new[] { "大戸屋" }, new AccountMonth(new DateTime(2024, 9, 1)).Cast<AccountRow>().Where(r => r.IsRegisterd).Select(r => r.Content));
			Assert.DoesNotContain(new AccountCredit(card, new DateTime(2024, 9, 1), AccountCredit.ConstractFlag.NotYetConfirmOnly).Cast<AccountRow>(), r => r.IsRegisterd);
			Assert.Equal("800", find<Label>(page, "labelExpenditure").Text);
		}

		[Fact]
		public void MonthChangeWithTheCursorPastTheNewMonthsRowsStoresTheEditThere()
		{
			var written = new AccountMonth(new DateTime(2024, 10, 1));
			// Rows on days 1 to 24 fill indexes 0 to 23, so the edit below is on the last written
			// row, past any row of the next, empty month.
			for(int day = 1; day <= 24; day++)
				Write(written, day, 5, "弁当", 500);
			kakeibo.Date = new DateTime(2024, 10, 1);
			UcAccount page = showAccount();
			var dgv = find<DataGridViewAccount>(page, "dgv");
			type(dgv, dgv.ColumnContent, 23, "定食");

			// A left mouse-down on the next-month picture changes the month while the edit is
			// still open.
			raise(find<Control>(page, "picNextMonth"), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));

			Assert.Equal(new DateTime(2024, 11, 1), kakeibo.Date);
			// The edit is expected in the old month's row 23, not dropped and not moved into the
			// new month.
			Assert.Equal("定食", new AccountMonth(new DateTime(2024, 10, 1))[23].Content);
		}

		[Fact]
		public void EditInProgressIsStoredWhenAHeaderClickSortsTheGrid()
		{
			var written = new AccountMonth(new DateTime(2024, 11, 1));
			Write(written, 2, 5, "パン", 1200);
			Write(written, 3, 5, "弁当", 800);
			Write(written, 4, 5, "洗剤", 450);
			kakeibo.Date = new DateTime(2024, 11, 1);
			var dgv = find<DataGridViewAccount>(showAccount(), "dgv");
			// Typed into row 0 but not stored yet, since the cell is not left.
			type(dgv, dgv.ColumnContent, 0, "moved");

			// Row index -1 makes this a header click on the expenditure column.
			raise(dgv, "OnColumnHeaderMouseClick", new DataGridViewCellMouseEventArgs(dgv.ColumnExpenditure.Index, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));

			// The stored rows keep their order, and row 0 holds the edit, so it was stored before
			// sorting.
			Assert.Equal(new[] { "moved", "弁当", "洗剤" }, new AccountMonth(new DateTime(2024, 11, 1)).Cast<AccountRow>().Where(r => r.IsRegisterd).Select(r => r.Content));
		}

		[Fact]
		public void GridRowsAreTheMonthRowsAlsoAfterSorting()
		{
			var written = new AccountMonth(new DateTime(2024, 6, 1));
			Write(written, 10, 5, "牛角", 3000);
			Write(written, 3, 5, "大戸屋", 800);
			kakeibo.Date = new DateTime(2024, 6, 1);
			var dgv = find<DataGridViewAccount>(showAccount(), "dgv");
			var month = (AccountMonth)dgv.DataSource;

			// GetData returns the month's own object, not a copy.
			Assert.Same(month[1], dgv.GetData(1));
			// After the descending sort the 3000 row is shown first, and GetData and CurrentData
			// are expected to follow the displayed order while still returning the month's
			// objects.
			dgv.Sort(dgv.ColumnExpenditure, System.ComponentModel.ListSortDirection.Descending);
			Assert.Equal(3000, dgv.GetData(0).Expenditure);
			Assert.Same(month[0], dgv.GetData(0));
			dgv.CurrentCell = dgv[dgv.ColumnContent.Index, 1];
			Assert.Equal("大戸屋", dgv.CurrentData.Content);
		}

		[Fact]
		public void ExpenditureRowSkipsItsIncomeCell()
		{
			kakeibo.Date = new DateTime(2024, 7, 1);
			var dgv = find<DataGridViewAccount>(showAccount(), "dgv");

			type(dgv, dgv.ColumnCategory, 0, "食費");
			type(dgv, dgv.ColumnContent, 0, "牛角");
			// ProcessDialogKey is protected, so Tab is sent through reflection, as the key would
			// be handled.
			typeof(DataGridView).GetMethod("ProcessDialogKey", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(dgv, new object[] { Keys.Tab });

			// An expenditure row shows "-" in its income cell, and Tab from the content cell lands
			// on the expenditure cell instead.
			Assert.Equal("-", dgv[dgv.ColumnIncome.Index, 0].FormattedValue);
			Assert.Same(dgv.ColumnExpenditure, dgv.CurrentCell.OwningColumn);
		}

		[Fact]
		public void ContentLayerOffersEarlierContentForTheReadingBeingTyped()
		{
			Write(new AccountMonth(DateTime.Today), DateTime.Today.Day, 5, "吉野家", 600);
			kakeibo.Date = DateTime.Today;
			var dgv = find<DataGridViewAccount>(showAccount(), "dgv");
			// First throws if the grid has no unregistered row; the blank row follows the one
			// written above.
			int blank = Enumerable.Range(0, dgv.RowCount).First(i => !dgv.GetData(i).IsRegisterd);
			dgv.CurrentCell = dgv[dgv.ColumnContent.Index, blank];
			var layer = (SupportLayerContent)dgv.ColumnContent.DropDownButton.SupportLayer;

			// The layer's composition handler is called directly with a partial reading, as an
			// input method would report it.
			layer.immInput_CompositionChanged("よしの");
			Assert.True(layer.Visible);
			Assert.Equal(new[] { "吉野家" }, layer.Controls.Cast<Control>().Select(c => c.Text));

			((SupportLayerNodeLabel)layer.Controls[0]).ClickNode();
			Assert.False(layer.Visible);
			Assert.Equal("吉野家", dgv.GetData(blank).Content);
			Assert.Equal("吉野家", dgv.EditingControl.Text);
		}

		[Fact]
		public void CardPickerLabelsSpanTheLayerAndACategoryTileCanBeTakenOut()
		{
			new CreditData { Name = "地元カード" }.Update();
			var dgv = find<DataGridViewAccount>(showAccount(), "dgv");
			var layer = (SupportLayerCredit)dgv.ColumnCredit.DropDownButton.SupportLayer;
			// Each card label is expected to be 2 px narrower than the layer.
			Assert.All(layer.Controls.Cast<Control>(), c => Assert.Equal(layer.Width - 2, c.Width));

			// A category tile must be removable from a parent after being added, leaving Parent
			// null.
			var tile = new SupportLayerNodeCategory(new CategoryList()[5]);
			form.Controls.Add(tile);
			form.Controls.Remove(tile);
			Assert.Null(tile.Parent);
		}

		[Fact]
		public void GridScrollsAfterItsRowsAreReplacedByFewer()
		{
			var grid = new Design { ColumnCount = 1, RowCount = 50, Size = new System.Drawing.Size(200, 100) };
			form.Controls.Add(grid);
			form.Show();
			// The grid scrolls to row 40 of 50 and then has only 5 rows; the test passes as long
			// as neither scroll throws.
			grid.FirstDisplayedScrollingRowIndex = 40;
			raise(grid, "OnScroll", new ScrollEventArgs(ScrollEventType.ThumbPosition, 40, ScrollOrientation.VerticalScroll));
			grid.RowCount = 5;
			grid.FirstDisplayedScrollingRowIndex = 0;
			raise(grid, "OnScroll", new ScrollEventArgs(ScrollEventType.ThumbPosition, 0, ScrollOrientation.VerticalScroll));
		}
	}
}
