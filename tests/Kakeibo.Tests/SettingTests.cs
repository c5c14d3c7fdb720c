/*
 * Drives FormSetting through its own buttons and controls, then reads the stored lists and user
 * back to check what OK, Cancel and the delete confirmations left. open runs UserInit, then an
 * optional step such as choosing a tab, then Show, in that order. find locates controls by Name
 * inside a tab's user control. answering replies to MessageForm confirmations from the
 * Application.Idle event while a click runs. Card and category orders are captured before each
 * test and compared after it. kakeibo's reload flags show which lists the dialog changed.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Kakeibo_cs.Component;
using Kakeibo_cs.Lib;
using Kakeibo_cs.Setting;
using Xunit;

namespace Kakeibo.Tests
{
	/// <summary>
	/// The settings dialog driven through its own buttons, as PageController.ShowUcSetting opens it.
	/// </summary>
	public class SettingTests : LoggedInTest
	{
		private FormSetting open(Action<FormSetting> before = null)
		{
			var frm = new FormSetting(kakeibo);
			frm.UserInit();
			// before runs between UserInit and Show, so it can pick the tab or the entry the
			// dialog opens on.
			if(before != null)
				before(frm);
			frm.Show();
			return frm;
		}

		/// <summary>
		/// A control of the tab (by the tab control's Name) or of the dialog itself.
		/// </summary>
		private static T find<T>(Form frm, string tab, string name) where T : Control
		{
			// Find with searchAllChildren set looks at every depth; [0] takes the first match and
			// throws when the name is absent.
			Control parent = tab == null ? frm : frm.Controls.Find(tab, true)[0];
			return (T)parent.Controls.Find(name, true)[0];
		}

		private static void click(Form frm, string tab, string name)
		{
			find<Button>(frm, tab, name).PerformClick();
		}

		private static void selectTab(Form frm, string page)
		{
			find<TabControl>(frm, null, "tabControl").SelectedTab = find<TabPage>(frm, null, page);
		}

		/// <summary>
		/// Runs the action and answers every confirmation it shows; returns how many were shown.
		/// </summary>
		private static int answering(DialogResult answer, Action action)
		{
			int asked = 0;
			// Idle fires whenever a message loop has emptied its queue, including the modal loop
			// of a shown confirmation. Setting DialogResult on that modal form closes it.
			EventHandler idle = (s, e) =>
			{
				// OpenForms is copied first because closing a form changes the collection.
				foreach(Form f in Application.OpenForms.Cast<Form>().ToList())
				{
					// The None check skips a form already answered, so each confirmation counts
					// once even if Idle fires again before it closes.
					if(f is MessageForm && f.Visible && f.DialogResult == DialogResult.None)
					{
						asked++;
						f.DialogResult = answer;
					}
				}
			};
			Application.Idle += idle;
			try
			{
				action();
			}
			finally
			{
				// Removed in finally so later tests are never answered by a stale handler.
				Application.Idle -= idle;
			}
			return asked;
		}

		private static string[] creditNames()
		{
			return new CreditList().Rows.Select(c => c.Name).ToArray();
		}

		private static string[] categoryNames()
		{
			return new CategoryList().Rows.Values.Select(c => c.Name).ToArray();
		}

		[Fact]
		public void OkStoresTheChangesOfEveryTabAndMarksTheListsForReload()
		{
			// The card order before the dialog, used to build the expected order at the end.
			string[] credits = creditNames();
			using(var frm = open())
			{
				find<TextBox>(frm, "UcAccountSetting", "textBoxName").Text = "太郎";

				selectTab(frm, "tabPageCategory");
				// Adds a category that is not stored yet, edited through the name box and income
				// button below.
				click(frm, "UcCategorySetting", "buttonAdd");
				find<TextBox>(frm, "UcCategorySetting", "textBoxName").Text = "ペット";
				find<RadioButton>(frm, "UcCategorySetting", "radioButtonIncome").Checked = true;
				// A row not stored yet has no stored place to exchange: it stays last, and the row above it stays above.
				Assert.False(find<Button>(frm, "UcCategorySetting", "buttonUp").Enabled);
				var grid = find<DataGridView>(frm, "UcCategorySetting", "dataGridView");
				// Count - 2 is the row just above the new unstored one: it may move up but not
				// down past the new row.
				grid.CurrentCell = grid[2, grid.Rows.Count - 2];
				Assert.True(find<Button>(frm, "UcCategorySetting", "buttonUp").Enabled);
				Assert.False(find<Button>(frm, "UcCategorySetting", "buttonDown").Enabled);

				selectTab(frm, "tabPageCredit");
				// Moves the first card down one place, so credits[0] and credits[1] swap, as the
				// last assertion expects.
				click(frm, "UcCreditSetting", "buttonDown");
				click(frm, "UcCreditSetting", "buttonAdd");
				find<TextBox>(frm, "UcCreditSetting", "textBoxName").Text = "Visa";

				// OK stores every tab's edits: the user name, the new category, the card move and
				// the new card Visa at the end.
				click(frm, null, "buttonOK");
				Assert.Equal(DialogResult.OK, frm.DialogResult);
			}

			Assert.Equal("太郎", new UserData(kakeibo.User.DatabaseFile).Name);
			Assert.Equal("ペット", categoryNames().Last());
			Assert.Equal(CategoryInEx.Income, new CategoryList().SearchName("ペット").InEx);
			Assert.Equal(new[] { credits[1], credits[0] }.Concat(credits.Skip(2)).Concat(new[] { "Visa" }), creditNames());
			Assert.True(kakeibo.NeedReloadCategory);
			// Both lists changed, so both reload flags are set.
			Assert.True(kakeibo.NeedReloadCredit);
		}

		[Fact]
		public void CancelStoresNoEditButAMoveIsStoredAtOnce()
		{
			string[] categories = categoryNames();
			string[] credits = creditNames();

			// ShowCredit opens the dialog on the card tab.
			using(var frm = open(f => f.ShowCredit()))
			{
				// Deleting and adding a card are edits, so Cancel drops them and the card list and
				// its reload flag stay unchanged.
				click(frm, "UcCreditSetting", "buttonDelete");
				click(frm, "UcCreditSetting", "buttonAdd");
				selectTab(frm, "tabPageCategory");
				find<TextBox>(frm, "UcCategorySetting", "textBoxName").Text = "食べ物";
				// Down swaps the first two categories and is stored at once, so it survives Cancel
				// and sets the category reload flag; the typed name is dropped.
				click(frm, "UcCategorySetting", "buttonDown");

				click(frm, null, "buttonCancel");
				Assert.Equal(DialogResult.Cancel, frm.DialogResult);
			}

			Assert.Equal(new[] { categories[1], categories[0] }.Concat(categories.Skip(2)), categoryNames());
			Assert.Equal(credits, creditNames());
			Assert.True(kakeibo.NeedReloadCategory);
			Assert.False(kakeibo.NeedReloadCredit);
		}

		[Fact]
		public void CardUsedInTheLedgerIsDeletedOnlyAfterTheUserAgrees()
		{
			var month = new AccountMonth(new DateTime(2024, 5, 1));
			Write(month, 3, 5, "牛角", 4200);
			// Tags row 0 with the card CreditList()[2] and stores it, so that card counts as used.
			month[0].Credit = new CreditList()[2];
			month.UpdateRow(0);
			// Kept for the IsCreditUsed checks after the card has left the list.
			CreditData jcb = new CreditList()[2];

			using(var frm = open(f => f.ShowCredit()))
			{
				var grid = find<DataGridView>(frm, "UcCreditSetting", "dataGridView");
				// Grid row 1 is the card that row 0 uses, as the name box shows.
				grid.CurrentCell = grid[1, 1];
				Assert.Equal("JCB", find<TextBox>(frm, "UcCreditSetting", "textBoxName").Text);

				// Cancel on the one confirmation leaves all 7 rows.
				Assert.Equal(1, answering(DialogResult.Cancel, () => click(frm, "UcCreditSetting", "buttonDelete")));
				Assert.Equal(7, grid.Rows.Count);

				// OK removes the card from the grid, but the ledger row still uses it until OK on
				// the dialog stores the delete.
				Assert.Equal(1, answering(DialogResult.OK, () => click(frm, "UcCreditSetting", "buttonDelete")));
				Assert.Equal(6, grid.Rows.Count);
				Assert.True(new Account().IsCreditUsed(jcb));

				click(frm, null, "buttonOK");
			}

			Assert.DoesNotContain("JCB", creditNames());
			// After OK on the dialog, no row uses the card any more.
			Assert.False(new Account().IsCreditUsed(jcb));
		}

		[Fact]
		public void UnusedCardIsDeletedWithoutAQuestion()
		{
			using(var frm = open(f => f.ShowCredit()))
			{
				// The card the dialog opens on is used by no row, so it is deleted with no
				// confirmation; 0 are shown.
				Assert.Equal(0, answering(DialogResult.Cancel, () => click(frm, "UcCreditSetting", "buttonDelete")));
				click(frm, null, "buttonOK");
			}

			Assert.DoesNotContain("三菱UFJニコス", creditNames());
		}

		[Fact]
		public void KeyOverTheStoredPasswordTypesNothing()
		{
			// Stores a password so the box opens showing its mask.
			kakeibo.User.NewPassword("pass");
			using(var frm = open())
			{
				var box = find<TextBox>(frm, "UcAccountSetting", "textBoxPass");
				// As a key typed into the box: the key down, then its character.
				var wndProc = typeof(TextBox).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
				wndProc.Invoke(box, new object[] { Message.Create(box.Handle, 0x100, (IntPtr)Keys.A, IntPtr.Zero) });
				wndProc.Invoke(box, new object[] { Message.Create(box.Handle, 0x102, (IntPtr)'a', IntPtr.Zero) });
				// The box still shows the eight-asterisk mask; the typed key added nothing.
				Assert.Equal("********", box.Text);
			}
		}

		[Fact]
		public void OpenCategoryEditShowsThatCategory()
		{
			// OpenCategoryEdit runs before Show, so the dialog opens on the category tab with that
			// category selected.
			using(var frm = open(f => f.OpenCategoryEdit(new CategoryList()[13])))
			{
				Assert.Equal("tabPageCategory", find<TabControl>(frm, null, "tabControl").SelectedTab.Name);
				Assert.Equal("交際娯楽", find<TextBox>(frm, "UcCategorySetting", "textBoxName").Text);
				// A stored category keeps its kind (CategoryData.Update does not write InEx).
				Assert.False(find<RadioButton>(frm, "UcCategorySetting", "radioButtonIncome").Enabled);
			}
		}

		[Fact]
		public void EmptyNameKeepsTheDialogOpen()
		{
			string[] categories = categoryNames();
			using(var frm = open(f => f.OpenCategoryEdit(new CategoryList()[5])))
			{
				// A name of only a space counts as empty.
				find<TextBox>(frm, "UcCategorySetting", "textBoxName").Text = " ";
				// Switching tabs is refused while the name is invalid, so the category tab stays
				// selected.
				selectTab(frm, "tabPageCredit");
				Assert.Equal("tabPageCategory", find<TabControl>(frm, null, "tabControl").SelectedTab.Name);

				click(frm, null, "buttonOK");
				// OK is refused too: DialogResult stays None and the error label shows the
				// message.
				Assert.Equal(DialogResult.None, frm.DialogResult);
				Assert.Equal("名前を入力してください。", find<Label>(frm, "UcCategorySetting", "labelNameError").Text);
			}
			// Nothing was stored, so the category names are unchanged.
			Assert.Equal(categories, categoryNames());
		}

		[Fact]
		public void AutoInputButtonStoresTheChangesAndOpensTheAutoInputPageAfterClosing()
		{
			int raised = 0;
			using(var frm = new FormSetting(kakeibo))
			{
				frm.UserInit();
				frm.ShowCredit();
				frm.ShowAutoInput += () => raised++;
				// Shown runs inside ShowDialog's modal loop, so these steps act on the dialog
				// while it is modal.
				frm.Shown += (s, e) =>
				{
					find<TextBox>(frm, "UcCreditSetting", "textBoxName").Text = "MUFG";
					selectTab(frm, "tabPageAutoInput");
					click(frm, "UcAutoInputSetting", "buttonShowAutoInput");
					// If the button left the dialog open, Close ends ShowDialog so the test cannot
					// hang, and the OK assertion then fails.
					if(frm.DialogResult == DialogResult.None)
						frm.Close();
				};
				Assert.Equal(DialogResult.OK, frm.ShowDialog());
			}

			Assert.Equal(1, raised);
			// The name edit was stored: the card ShowCredit opened on is now first and named MUFG.
			Assert.Equal("MUFG", creditNames().First());
		}
	}
}
