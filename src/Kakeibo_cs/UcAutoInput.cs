/*
 * Hosts two grids, one for the recurring-entry rows and one for the favourite rows, each bound in
 * Init to a collection that it loads. Edits are written back by calling Update on a collection
 * whenever its grid's current row changes, and again in SaveWhenLeave, so Init must run first;
 * EnableSwitch and SaveWhenLeave return early until it has. The holiday column is not bound:
 * showHoliday copies each row's holiday text into it, and the value-changed handler maps a picked
 * text back to an AutoInputHolidayKey and recomputes the next insert date. Favourite rows are
 * reordered by pressing on the order column and releasing over another row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Kakeibo_cs.Component;
using Kakeibo_cs.DGV;
using Kakeibo_cs.Lib;

namespace Kakeibo_cs
{
	/// <summary>
	/// 自動記入とよく使う(お気に入り)の設定画面。行を離れたときと画面を離れるときに保存する。
	/// </summary>
	public class UcAutoInput : SwitchingUserControl
	{
		/// <summary>
		/// 戻るボタンが押されたとき
		/// </summary>
		public event EventHandler BackButton;

		/// <summary>
		/// Stays null until Init, and that null is what EnableSwitch and SaveWhenLeave test.
		/// </summary>
		private KakeiboAppli kakeibo;
		private AccountAutoInput autoInput;
		private AccountFavorite favorite;

		private DGV.Kakeibo dgvAutoInput;
		private DGV.Kakeibo dgvFavorite;
		private DataGridViewComboBoxColumn columnHoliday;
		private DataGridViewCheckBoxColumn columnUse;
		private ColumnMove columnMove;

		/// <summary>
		/// ドラッグで並び替え中のお気に入りの行。ドラッグ中でなければ-1
		/// </summary>
		private int dragRowIndex = -1;

		/// <summary>
		/// 各表の現在の行。行を離れたら保存する
		/// </summary>
		private int autoInputRow = -1, favoriteRow = -1;

		/// <summary>
		/// 編集を始めたときのセルの値。Mono raises CellValueChanged at every end of an edit, changed or not.
		/// </summary>
		private object editStartValue;

		public UcAutoInput()
		{
			var buttonBack = new LabelButton();
			buttonBack.Text = "家計簿へ戻る";
			buttonBack.Location = new Point(0, 0);
			buttonBack.Size = new Size(100, 25);
			buttonBack.Click += (s, e) => BackButton(this, e);

			var headAutoInput = new PictureBox();
			headAutoInput.Image = Properties.Resources.SettingAutoInputHead;
			headAutoInput.Location = new Point(0, 35);
			headAutoInput.Size = new Size(180, 25);

			dgvAutoInput = new DGV.Kakeibo();
			dgvAutoInput.Location = new Point(0, 63);
			dgvAutoInput.Size = new Size(760, 190);
			// The recurring-entry grid stretches with the width, while the favourite grid at 73
			// stretches with the height.
			dgvAutoInput.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			createAutoInputColumns();

			var headFavorite = new PictureBox();
			headFavorite.Image = Properties.Resources.SettingFavoriteHead;
			headFavorite.Location = new Point(0, 265);
			headFavorite.Size = new Size(180, 25);

			dgvFavorite = new DGV.Kakeibo();
			dgvFavorite.Location = new Point(0, 293);
			dgvFavorite.Size = new Size(520, 190);
			dgvFavorite.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			createFavoriteColumns();

			this.Controls.AddRange(new Control[] { buttonBack, headAutoInput, dgvAutoInput, headFavorite, dgvFavorite });
			this.Size = new Size(760, 490);

			dgvAutoInput.CurrentCellDirtyStateChanged += dgv_CurrentCellDirtyStateChanged;
			// dgvAutoInput_CellValueChanged compares against this saved value, so an edit that
			// ends with the same value does nothing.
			dgvAutoInput.CellBeginEdit += (s, e) => editStartValue = dgvAutoInput[e.ColumnIndex, e.RowIndex].Value;
			dgvAutoInput.CellValueChanged += dgvAutoInput_CellValueChanged;
			dgvAutoInput.DataBindingComplete += (s, e) => showHoliday();
			// Moving between cells of the same row does not save; only a change of row index does.
			dgvAutoInput.CurrentCellChanged += (s, e) => { if (rowChanged(dgvAutoInput, ref autoInputRow)) updateAutoInput(); };
			dgvFavorite.CurrentCellDirtyStateChanged += dgv_CurrentCellDirtyStateChanged;
			// Favourites have no holiday column, so a plain Update is enough here.
			dgvFavorite.CurrentCellChanged += (s, e) => { if (rowChanged(dgvFavorite, ref favoriteRow)) favorite.Update(); };
			dgvFavorite.CellMouseDown += dgvFavorite_CellMouseDown;
			dgvFavorite.MouseUp += dgvFavorite_MouseUp;
		}

		/// <summary>
		/// 日、休日、種類、内容、収入、支出、カード、メモ、使用、次回記入日
		/// </summary>
		private void createAutoInputColumns()
		{
			var dgv = dgvAutoInput;
			dgv.AutoGenerateColumns = false;
			dgv.CreateColumnDay();
			dgv.CreateColumnCategory();
			dgv.CreateColumnContent();
			dgv.CreateColumnIncome();
			dgv.CreateColumnExpenditure();
			dgv.CreateColumnCredit();
			dgv.CreateColumnMemo();

			columnHoliday = new DataGridViewComboBoxColumn();
			columnHoliday.HeaderText = "休日";
			columnHoliday.FlatStyle = FlatStyle.Flat;
			columnHoliday.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
			// The handler finds a key again by comparing texts, so if two keys shared a text the
			// last one in enum order would win.
			foreach (AutoInputHolidayKey key in Enum.GetValues(typeof(AutoInputHolidayKey)))
			{
				columnHoliday.Items.Add(new AutoInputHoliday(key).Text);
			}

			columnUse = new DataGridViewCheckBoxColumn();
			columnUse.HeaderText = "使用";
			columnUse.DataPropertyName = "Use";

			var columnNext = new DataGridViewTextBoxColumn();
			columnNext.HeaderText = "次回記入日";
			columnNext.ReadOnly = true;
			columnNext.DataPropertyName = "NextInsert";
			columnNext.DefaultCellStyle.Format = "yyyy/MM/dd";

			// This order must match the ten widths at 130, for example 35 for the day and 95 for
			// the holiday.
			dgv.Columns.AddRange(
				dgv.ColumnDay, columnHoliday, dgv.ColumnCategory, dgv.ColumnContent, dgv.ColumnIncome,
				dgv.ColumnExpenditure, dgv.ColumnCredit, dgv.ColumnMemo, columnUse, columnNext);

			// 日は月の中の日にちだけ
			dgv.ColumnDay.DataPropertyName = "InsertDay";
			setColumns(dgv, 35, 95, 80, 120, 65, 65, 75, 100, 35, 80);
		}

		/// <summary>
		/// 並び替え、種類、内容、収入、支出、使用
		/// </summary>
		private void createFavoriteColumns()
		{
			var dgv = dgvFavorite;
			dgv.AutoGenerateColumns = false;
			dgv.CreateColumnCategory();
			dgv.CreateColumnContent();
			dgv.CreateColumnIncome();
			dgv.CreateColumnExpenditure();

			columnMove = new ColumnMove();
			columnMove.HeaderText = "順番";
			columnMove.ReadOnly = true;

			var use = new DataGridViewCheckBoxColumn();
			use.HeaderText = "使用";
			use.DataPropertyName = "Use";

			dgv.Columns.AddRange(
				columnMove, dgv.ColumnCategory, dgv.ColumnContent, dgv.ColumnIncome, dgv.ColumnExpenditure, use);
			// Six widths for six columns, with the order column first at 80.
			setColumns(dgv, 80, 80, 150, 70, 70, 40);
		}

		/// <summary>
		/// 列の幅を並び順に設定する。ソースはSortableBindingList&lt;AccountRow&gt;しか並べ替えないので、ソートはさせない
		/// </summary>
		private static void setColumns(DataGridView dgv, params int[] widths)
		{
			// Columns past widths.Length keep their defaults, so widths must not outnumber the
			// columns.
			for (int i = 0; i < widths.Length; i++)
			{
				dgv.Columns[i].Width = widths[i];
				dgv.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
			}
		}

		public void Init(KakeiboAppli kakeibo)
		{
			this.kakeibo = kakeibo;
			autoInput = new AccountAutoInput(true);
			favorite = new AccountFavorite(true);
			// Binding happens only here, after the collections exist, so before Init both grids
			// are empty.
			dgvAutoInput.DataSource = autoInput;
			dgvFavorite.DataSource = favorite;
			// This call also covers the case where DataBindingComplete has not filled the holiday
			// cells.
			showHoliday();
		}

		public override void EnableSwitch()
		{
			// PageController enables the page before Init.
			if (kakeibo == null)
				return;
			if (kakeibo.NeedReloadCategory)
			{
				autoInput.LoadCategory();
				favorite.LoadCategory();
				dgvAutoInput.CreateCategoryLayer();
				dgvFavorite.CreateCategoryLayer();
			}
			// Only the recurring-entry grid gets a credit layer, because the favourite grid has no
			// credit column.
			if (kakeibo.NeedReloadCredit)
			{
				autoInput.LoadCredit();
				favorite.LoadCredit();
				dgvAutoInput.CreateCreditLayer();
			}
			// Repaints so that reloaded names show even when neither flag was set.
			dgvAutoInput.Invalidate();
			dgvFavorite.Invalidate();
		}

		public override void SaveWhenLeave()
		{
			if (kakeibo == null)
				return;
			// Commits any open cell edit first, so that the Update calls that follow save it.
			dgvAutoInput.EndEdit();
			dgvFavorite.EndEdit();
			updateAutoInput();
			favorite.Update();
		}

		/// <summary>
		/// 現在の行が変わったか。Mono raises no RowValidated, and CurrentCellChanged comes after the
		/// left cell's value is committed.
		/// </summary>
		private static bool rowChanged(DataGridView dgv, ref int row)
		{
			// With no current cell, Y is -1, so leaving row 3 for no cell counts as a change and
			// saves (row becomes -1).
			bool changed = dgv.CurrentCellAddress.Y != row;
			row = dgv.CurrentCellAddress.Y;
			return changed;
		}

		private void updateAutoInput()
		{
			autoInput.Update();
			showHoliday();
		}

		/// <summary>
		/// 休日の列はデータと結び付いていないので、各行の設定を表示する
		/// </summary>
		private void showHoliday()
		{
			// Stops at the shorter of the grid and the collection, so grid rows beyond the data
			// are left alone.
			for (int i = 0; i < dgvAutoInput.Rows.Count && i < autoInput.Count; i++)
			{
				var cell = dgvAutoInput[columnHoliday.Index, i];
				if (!autoInput[i].Holiday.Text.Equals(cell.Value))
				{
					// 表示するだけなので、変更の印は元に戻す
					bool changed = autoInput[i].IsChanged;
					// This write raises CellValueChanged, which then returns at the check against
					// data.Holiday.Text because the text already matches.
					cell.Value = autoInput[i].Holiday.Text;
					autoInput[i].IsChanged = changed;
				}
			}
		}

		/// <summary>
		/// チェックボックスとコンボボックスは選んだ時点で値にする
		/// </summary>
		private void dgv_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			var dgv = (DataGridView)sender;
			// Committing raises CellValueChanged at once, so ticking 使用 recomputes the next date
			// without leaving the cell.
			if (dgv.IsCurrentCellDirty && !(dgv.CurrentCell.OwningColumn is ColumnKakeibo))
				dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
		}

		private void dgvAutoInput_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// Cleared so that a later change with no CellBeginEdit, such as one from showHoliday,
			// compares with null.
			object start = editStartValue;
			editStartValue = null;
			// Skips header events (-1), rows beyond the collection, and edits that end with their
			// starting value.
			if (e.RowIndex < 0 || e.RowIndex >= autoInput.Count || Equals(dgvAutoInput[e.ColumnIndex, e.RowIndex].Value, start))
				return;
			AutoInputData data = autoInput[e.RowIndex];
			DataGridViewColumn column = dgvAutoInput.Columns[e.ColumnIndex];
			if (column == columnHoliday)
			{
				var text = dgvAutoInput[e.ColumnIndex, e.RowIndex].Value as string;
				// Returning when the text is unchanged keeps NewNextInsert from running for a row
				// whose holiday setting stayed the same.
				if (text == null || text == data.Holiday.Text)
					return;
				foreach (AutoInputHolidayKey key in Enum.GetValues(typeof(AutoInputHolidayKey)))
				{
					if (new AutoInputHoliday(key).Text == text)
						data.Holiday = new AutoInputHoliday(key);
				}
			}
			// 日、休日、使用が変わったら、次回記入日を今日から決め直す (変更の印はDGV.Kakeiboが付ける)
			if (column == columnHoliday || column == dgvAutoInput.ColumnDay || column == columnUse)
			{
				data.NewNextInsert();
				// Repaints the row so that the read-only 次回記入日 column shows the new date.
				dgvAutoInput.InvalidateRow(e.RowIndex);
			}
		}

		private void dgvFavorite_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Reset on every press, so a press anywhere else cancels a pending drag.
			dragRowIndex = -1;
			if (e.Button == MouseButtons.Left && e.RowIndex >= 0 && e.ColumnIndex == columnMove.Index
				&& favorite[e.RowIndex].IsWritten)
			{
				dragRowIndex = e.RowIndex;
			}
		}

		/// <summary>
		/// ドラッグした行を、離した位置の行へ移して順番を保存する
		/// </summary>
		private void dgvFavorite_MouseUp(object sender, MouseEventArgs e)
		{
			int from = dragRowIndex;
			dragRowIndex = -1;
			// HitTest gives -1 over the header or empty space, and releasing there is ignored.
			int to = dgvFavorite.HitTest(e.X, e.Y).RowIndex;
			if (from < 0 || to < 0 || to == from)
				return;
			// Commits any open edit before the rows change places.
			dgvFavorite.EndEdit();
			favorite.MoveData(from, to);
			// Saves right away so that the new order is kept without waiting for a row change.
			favorite.Update();
			// Puts the focus on the moved row's order cell.
			dgvFavorite.CurrentCell = dgvFavorite[columnMove.Index, to];
		}
	}
}
