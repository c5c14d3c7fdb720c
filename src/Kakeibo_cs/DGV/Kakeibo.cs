/*
 * A DataGridView of account rows. CreateColumns builds seven columns bound by property name to
 * AccountRow, and three of them carry drop-down support layers whose picks are written straight
 * into the current row through setCurrentData. Income and expenditure cells get a TabStop flag
 * from the row's category; the flag is renewed when rows are added or the category changes, and
 * Tab skips cells whose flag is off. Several overrides make binding, sorting and emptied text
 * behave alike on Mono and .NET, and CellCredit keeps an untouched credit edit from writing back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Kakeibo_cs.Lib;

namespace Kakeibo_cs.DGV
{
	/// <summary>
	/// 家計簿の明細を表示・入力するDataGridView。
	/// DataSource には AccountRow を並べた DGVSourceAccount (AccountMonth など) を設定する。
	/// </summary>
	class Kakeibo : Design
	{
		public TextBoxColumnDate ColumnDay;
		public ColumnCategory ColumnCategory;
		public ColumnContent ColumnContent;
		public TextBoxColumnMoney ColumnIncome;
		public TextBoxColumnMoney ColumnExpenditure;
		public LayerTextBoxColumn ColumnCredit;
		public ColumnKakeibo ColumnMemo;

		/// <summary>
		/// The list whose ListChanged is watched, on Mono only; it is kept so the handler can be
		/// removed when the data source changes.
		/// </summary>
		IBindingList boundList;

		/// <summary>
		/// TabStop が false のセルでマウスボタンが押されたとき
		/// </summary>
		public event DataGridViewCellMouseEventHandler CellMouseDownTabStop;

		/// <summary>
		/// 指定した行の明細
		/// </summary>
		public AccountRow GetData(int rowIndex)
		{
			// The cast throws if the bound item is of another type; a row with no bound item gives
			// null, which setMoneyTabStop checks for.
			return (AccountRow)this.Rows[rowIndex].DataBoundItem;
		}

		/// <summary>
		/// 現在のセルの行の明細
		/// </summary>
		public AccountRow CurrentData
		{
			// Needs a current cell; with none there is no row index to read.
			get { return this.GetData(this.CurrentCell.RowIndex); }
		}

		/// <summary>
		/// 全ての列を作って登録する
		/// </summary>
		public void CreateColumns()
		{
			// Turned off so that only the seven columns built below appear, not one column for
			// each AccountRow property.
			this.AutoGenerateColumns = false;
			this.CreateColumnDay();
			this.CreateColumnCategory();
			this.CreateColumnContent();
			this.CreateColumnIncome();
			this.CreateColumnExpenditure();
			this.CreateColumnCredit();
			this.CreateColumnMemo();
			// The AddRange order sets the display order, which tabToNextCell follows.
			this.Columns.AddRange(
				this.ColumnDay, this.ColumnCategory, this.ColumnContent, this.ColumnIncome,
				this.ColumnExpenditure, this.ColumnCredit, this.ColumnMemo);
		}

		public void CreateColumnDay()
		{
			this.ColumnDay = new TextBoxColumnDate();
			initColumn(this.ColumnDay, "ColumnDay", "日付", "Day", 60);
			this.ColumnDay.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
		}

		public void CreateColumnCategory()
		{
			this.ColumnCategory = new ColumnCategory();
			initColumn(this.ColumnCategory, "ColumnCategory", "種類", "Category", 80);
			// 入力された名前を、表示中の明細のカテゴリー一覧から探す
			this.ColumnCategory.SearchCategory = name =>
			{
				var source = this.DataSource as DGVSourceAccount;
				// With no DGVSourceAccount bound, the lookup gives null.
				return source == null ? null : source.Category.SearchName(name);
			};
			this.CreateCategoryLayer();
		}

		/// <summary>
		/// 種類の入力補助を今の種類とよく使う明細で作る。設定で変わったら作り直す。
		/// </summary>
		public void CreateCategoryLayer()
		{
			// The previous layer is taken before SetSupportLayer replaces it, and it is disposed
			// only after the new one is attached.
			ComboBoxCustomSupportLayer old = this.ColumnCategory.DropDownButton.SupportLayer;
			var layer = new SupportLayerCategory();
			layer.SelectCategory += data => this.setCurrentData(row => row.Category = data);
			// よく使う明細は、日付以外を写す
			layer.SelectFavorite += data => this.setCurrentData(row =>
			{
				row.Category = data.Category;
				row.Content = data.Content;
				row.Income = data.Income;
				row.Expenditure = data.Expenditure;
				row.Credit = data.Credit;
				row.Memo = data.Memo;
			});
			this.ColumnCategory.SetSupportLayer(layer);
			// When the layer becomes visible, focus is sent back to the editing box.
			layer.VisibleChanged += this.layer_VisibleChanged;
			if (old != null)
				old.Dispose();
		}

		public void CreateColumnContent()
		{
			this.ColumnContent = new ColumnContent();
			initColumn(this.ColumnContent, "ColumnContent", "内容", "Content", 160);
			var layer = new SupportLayerContent();
			layer.SelectContent += content => this.setCurrentData(row => row.Content = content);
			this.ColumnContent.SetSupportLayer(layer);
			layer.VisibleChanged += this.layer_VisibleChanged;
		}

		public void CreateColumnIncome()
		{
			this.ColumnIncome = new TextBoxColumnMoney();
			initColumn(this.ColumnIncome, "ColumnIncome", "収入", "Income", 75);
			this.ColumnIncome.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
		}

		public void CreateColumnExpenditure()
		{
			this.ColumnExpenditure = new TextBoxColumnMoney();
			initColumn(this.ColumnExpenditure, "ColumnExpenditure", "支出", "Expenditure", 75);
			this.ColumnExpenditure.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
		}

		public void CreateColumnCredit()
		{
			this.ColumnCredit = new LayerTextBoxColumn();
			this.ColumnCredit.CellTemplate = new CellCredit();
			initColumn(this.ColumnCredit, "ColumnCredit", "カード", "Credit", 85);
			this.CreateCreditLayer();
		}

		/// <summary>
		/// カードの入力補助を今のカードで作る。設定で変わったら作り直す。
		/// </summary>
		public void CreateCreditLayer()
		{
			ComboBoxCustomSupportLayer old = this.ColumnCredit.DropDownButton.SupportLayer;
			var layer = new SupportLayerCredit();
			// The credit layer is sized from the column width at the moment it is built.
			layer.Init(this.ColumnCredit.Width);
			layer.SetCredit += data => this.setCurrentData(row => row.Credit = data);
			this.ColumnCredit.SetSupportLayer(layer);
			layer.VisibleChanged += this.layer_VisibleChanged;
			if (old != null)
				old.Dispose();
		}

		public void CreateColumnMemo()
		{
			this.ColumnMemo = new ColumnKakeibo();
			initColumn(this.ColumnMemo, "ColumnMemo", "備考", "Memo", 117);
		}

		private void initColumn(DataGridViewColumn column, string name, string header, string property, int width)
		{
			column.Name = name;
			column.HeaderText = header;
			column.DataPropertyName = property;
			// 明細の型。バインドで入るが、Mono ではセルに入らない。
			column.ValueType = column.CellTemplate.ValueType = typeof(AccountRow).GetProperty(property).PropertyType;
			column.Width = width;
			// 並べ替えは sortable な表 (DataGridViewAccount) だけ。DGVSourceAccount.ApplySort が並べ替える。
			column.SortMode = this.sortable ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
		}

		/// <summary>
		/// サポートレイヤーで選んだ値を現在の行に入れ、編集中のセルに表示し直す
		/// </summary>
		private void setCurrentData(Action<AccountRow> set)
		{
			// The row index is read once, and GetData, setMoneyTabStop and InvalidateRow all work
			// on that same row.
			int rowIndex = this.CurrentCell.RowIndex;
			AccountRow row = this.GetData(rowIndex);
			set(row);
			// Set by hand because writing through set does not pass through OnCellValueChanged,
			// which marks edits typed into cells.
			row.IsChanged = true;
			var editing = this.EditingControl as LayerTextBoxEditingControl;
			if (editing != null)
				this.SetEditingControlSelection(editing, (string)this.CurrentCell.FormattedValue);
			// A category pick can change which money cell takes Tab, so the flags are renewed
			// before the row is repainted.
			this.setMoneyTabStop(rowIndex);
			this.InvalidateRow(rowIndex);
			this.keepInputFocus();
		}

		/// <summary>
		/// サポートレイヤーは入力を取らない。Mono では表示やクリックで入力がレイヤーに移るので、セルに戻す。
		/// </summary>
		private void layer_VisibleChanged(object sender, EventArgs e)
		{
			// BeginInvoke puts off the focus move until the layer's own showing has finished; it
			// needs a window handle, hence the IsHandleCreated check.
			if (((Form)sender).Visible && this.IsHandleCreated)
				this.BeginInvoke(new Action(this.keepInputFocus));
		}

		private void keepInputFocus()
		{
			Form form = this.FindForm();
			var box = this.EditingControl as TextBoxBase;
			// Acts only while a text box is editing and the form has lost focus.
			if (form != null && !form.ContainsFocus && box != null)
			{
				// The selection is read before Activate and Focus and put back after them.
				int start = box.SelectionStart, length = box.SelectionLength;
				form.Activate();
				box.Focus();
				box.Select(start, length);
			}
		}

		/// <summary>
		/// 支出のカテゴリーの行は収入のセルを、収入のカテゴリーの行は支出のセルを TabStop にしない
		/// (TextBoxColumnMoney.ValueTabStopFalse を表示する)
		/// </summary>
		private void setMoneyTabStop(int rowIndex)
		{
			AccountRow row = this.GetData(rowIndex);
			if (row == null)
				return;
			// Example: an expenditure category turns the income cell's TabStop off and leaves
			// expenditure on. No category gives null, which equals neither value, so both money
			// cells stay on.
			CategoryInEx? inEx = row.Category == null ? (CategoryInEx?)null : row.Category.InEx;
			// Each column is checked to still belong to this grid before cells are indexed by it.
			if (this.ColumnIncome != null && this.ColumnIncome.DataGridView == this)
				((IDGVCellKakeibo)this[this.ColumnIncome.Index, rowIndex]).TabStop = inEx != CategoryInEx.Expenditure;
			if (this.ColumnExpenditure != null && this.ColumnExpenditure.DataGridView == this)
				((IDGVCellKakeibo)this[this.ColumnExpenditure.Index, rowIndex]).TabStop = inEx != CategoryInEx.Income;
		}

		/// <summary>
		/// 並べ替えた列と向きを、見出しのソートマークの描画 (Design) に渡す
		/// </summary>
		protected override void OnSorted(EventArgs e)
		{
			this.sortedColumnIndex = this.SortedColumn == null ? -2 : this.SortedColumn.Index;
			this.sortedDirection = this.SortOrder == SortOrder.Descending ? ListSortDirection.Descending : ListSortDirection.Ascending;
			base.OnSorted(e);
			// SortableBindingList は並べ替えを知らせないので、行を並べ替え後の明細に付け直す
			var source = this.DataSource as BindingSource;
			if (source != null)
				source.ResetBindings(false);
		}

		/// <summary>
		/// 並べ替えは左ボタンだけ (Mono はどのボタンでも並べ替える)。
		/// 先にセルを離れて編集中の行を書き込む (行番号はそのままで別の行が来るので、行を離れたことにならない)
		/// </summary>
		protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
				return;
			if (this.sortable)
				this.CurrentCell = null;
			base.OnColumnHeaderMouseClick(e);
		}

		/// <summary>
		/// Mono adds the rows of a data source without raising RowsAdded; it is raised here for them.
		/// </summary>
		protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
		{
			base.OnDataBindingComplete(e);
			// On .NET the base handling is all; the rest runs only on Mono.
			if (!isMono)
				return;
			// The handler moves from the old list to the new one, so a list that is no longer
			// bound raises nothing into this grid.
			if (this.boundList != null)
				this.boundList.ListChanged -= this.boundList_ListChanged;
			this.boundList = this.DataSource as IBindingList;
			if (this.boundList != null)
				this.boundList.ListChanged += this.boundList_ListChanged;
			// Example: binding a list of 31 rows raises one RowsAdded(0, 31), which sets the
			// TabStop flags on all 31 rows.
			if (this.Rows.Count > 0)
				this.OnRowsAdded(new DataGridViewRowsAddedEventArgs(0, this.Rows.Count));
		}

		private void boundList_ListChanged(object sender, ListChangedEventArgs e)
		{
			// An added item is only passed on when its index falls within the grid's rows.
			if (e.ListChangedType == ListChangedType.ItemAdded && e.NewIndex < this.Rows.Count)
				this.OnRowsAdded(new DataGridViewRowsAddedEventArgs(e.NewIndex, 1));
			else if (e.ListChangedType == ListChangedType.Reset && this.Rows.Count > 0)
				this.OnRowsAdded(new DataGridViewRowsAddedEventArgs(0, this.Rows.Count));
		}

		protected override void OnRowsAdded(DataGridViewRowsAddedEventArgs e)
		{
			base.OnRowsAdded(e);
			// Example: RowIndex 5 and RowCount 3 renew the flags of rows 5, 6 and 7.
			for (int i = e.RowIndex; i < e.RowIndex + e.RowCount; i++)
				this.setMoneyTabStop(i);
		}

		protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
		{
			// Rows with no AccountRow behind them, such as the new-row placeholder, are left
			// alone.
			if (e.RowIndex >= 0 && this.Rows[e.RowIndex].DataBoundItem is AccountRow)
			{
				AccountRow row = this.GetData(e.RowIndex);
				row.IsChanged = true;
				// Mono stores an emptied text as "", .NET as null (a row of empty texts is not written)
				if (row.Content == "")
					row.Content = null;
				if (row.Memo == "")
					row.Memo = null;
				// Only a category change can alter which money cell takes Tab.
				if (this.Columns[e.ColumnIndex] == this.ColumnCategory)
					this.setMoneyTabStop(e.RowIndex);
			}
			base.OnCellValueChanged(e);
		}

		/// <summary>
		/// 存在しない日など、明細に入らない値は入力前に戻す
		/// </summary>
		protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
		{
			// ThrowException false and CancelEdit roll the cell back, and passing false to base
			// keeps the default error dialog from showing.
			e.ThrowException = false;
			this.CancelEdit();
			base.OnDataError(false, e);
		}

		protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
		{
			if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && this.CellMouseDownTabStop != null)
			{
				// Only cells that implement IDGVCellKakeibo carry a TabStop flag, so clicks on
				// other cells never raise this event.
				var cell = this[e.ColumnIndex, e.RowIndex] as IDGVCellKakeibo;
				if (cell != null && !cell.TabStop)
					this.CellMouseDownTabStop(this, e);
			}
			base.OnCellMouseDown(e);
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			// サポートレイヤーで候補を選んでいるときの Enter は、その候補を選ぶ
			var editing = this.EditingControl as LayerTextBoxEditingControl;
			// The key is used up only when ProcessDialogKeyEnter handles it; otherwise it falls
			// through to the Tab check and then to base.
			if ((keyData & Keys.KeyCode) == Keys.Return && editing != null && editing.ProcessDialogKeyEnter())
				return true;
			// Tab with Control or Alt keeps the default behaviour, and Shift turns the move
			// backwards.
			if ((keyData & Keys.KeyCode) == Keys.Tab && (keyData & (Keys.Control | Keys.Alt)) == 0
				&& this.tabToNextCell((keyData & Keys.Shift) == Keys.Shift))
				return true;
			return base.ProcessDialogKey(keyData);
		}

		protected override bool ProcessDataGridViewKey(KeyEventArgs e)
		{
			// Tab that reaches the grid's own key handling takes the same path as in
			// ProcessDialogKey.
			if (e.KeyCode == Keys.Tab && !e.Control && !e.Alt && this.tabToNextCell(e.Shift))
				return true;
			return base.ProcessDataGridViewKey(e);
		}

		/// <summary>
		/// Tabキーで、TabStop が false のセルを飛ばして次 (back なら前) のセルへ移る。
		/// 移る先がなければ false を返す。
		/// </summary>
		private bool tabToNextCell(bool back)
		{
			if (this.CurrentCell == null)
				return false;
			// Only visible columns, in display order, so moves follow what the user sees rather
			// than the order of Columns.
			List<DataGridViewColumn> columns = this.Columns.Cast<DataGridViewColumn>()
				.Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
			int count = columns.Count;
			int step = back ? -1 : 1;
			// Cells are walked as one flat sequence with i = row * count + column position,
			// stopping before 0 or past the last row. Example: with 7 visible columns, a forward
			// move from row 2, position 6 gives i = 21, which is row 3, position 0.
			for (int i = this.CurrentCell.RowIndex * count + columns.IndexOf(this.CurrentCell.OwningColumn) + step;
				i >= 0 && i < this.Rows.Count * count; i += step)
			{
				DataGridViewCell cell = this[columns[i % count].Index, i / count];
				var kakeiboCell = cell as IDGVCellKakeibo;
				// A cell without IDGVCellKakeibo always takes Tab.
				if (kakeiboCell == null || kakeiboCell.TabStop)
				{
					this.CurrentCell = cell;
					return true;
				}
			}
			// Returning false leaves the key to the base handling.
			return false;
		}

		/// <summary>
		/// 列の幅が変わったとき: 最大幅を超えさせず、編集中のセルの入力ボタンを付け直す
		/// </summary>
		public void ActionColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
		{
			var column = e.Column as IDGVColumnKakeibo;
			// A MaximumWidth of 0 or less means no cap. Example: with a cap of 200, a width of 250
			// is set back to 200.
			if (column != null && column.MaximumWidth > 0 && e.Column.Width > column.MaximumWidth)
				e.Column.Width = column.MaximumWidth;
			var editing = this.EditingControl as LayerTextBoxEditingControl;
			if (editing != null)
				editing.Scroll();
		}

		/// <summary>
		/// 編集に入ったセルの値を入力ボックスに入れて全て選択する。値を入れただけでは変更にしない。
		/// </summary>
		public void SetEditingControlSelection(LayerTextBoxEditingControl control, string value)
		{
			// サポートレイヤーはこのセルの下に出す
			ComboBoxCustomSupportLayer layer = control.DropDownButton.SupportLayer;
			// The layer is tied to the edited cell, and the first time through it is owned by the
			// grid's form.
			layer.RelationCell = control.Cell;
			if (layer.Owner == null)
				layer.Owner = this.FindForm();

			// The handler is taken off while Text is loaded, so loading the value does not call
			// Suggest. Removing it first also keeps it attached only once.
			control.TextChanged -= this.editingControl_TextChanged;
			control.Text = value;
			control.SelectAll();
			// Clearing the changed flag and the dirty state keeps an unedited cell from being
			// written back; CellCredit relies on EditingControlValueChanged.
			control.EditingControlValueChanged = false;
			this.NotifyCurrentCellDirty(false);
			control.TextChanged += this.editingControl_TextChanged;
		}

		/// <summary>
		/// 内容の入力中は、入力した文字列で候補を出し直す
		/// </summary>
		private void editingControl_TextChanged(object sender, EventArgs e)
		{
			// Only the content column's layer suggests; for the category and credit layers the
			// cast gives null and nothing happens.
			var layer = ((LayerTextBox)sender).DropDownButton.SupportLayer as SupportLayerContent;
			if (layer != null)
				layer.Suggest(((LayerTextBox)sender).Text);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The support layers are forms of their own, so they are disposed with the grid;
				// columns that were never built are skipped.
				foreach (LayerTextBoxColumn column in new LayerTextBoxColumn[] { this.ColumnCategory, this.ColumnContent, this.ColumnCredit })
				{
					if (column != null)
						column.DropDownButton.SupportLayer.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// カードのセル。入力された文字列からはカードにならない (LayerTextBoxCell) ので、
	/// 何も入力していない編集の終わりでは値を書かない (Mono はセルを離れるたびに書き込む)。
	/// </summary>
	class CellCredit : LayerTextBoxCell
	{
		/// <summary>
		/// While this cell is being edited and nothing has been typed, it returns true without
		/// writing, so the old credit value stays.
		/// </summary>
		protected override bool SetValue(int rowIndex, object value)
		{
			var editing = this.DataGridView == null ? null : this.DataGridView.EditingControl as LayerTextBoxEditingControl;
			if (editing != null && editing.Cell == this && !editing.EditingControlValueChanged)
				return true;
			return base.SetValue(rowIndex, value);
		}
	}
}
