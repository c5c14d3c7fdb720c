/*
 * A settings list grid that binds to a DataTable, keeps the current cell in one chosen column,
 * flips the leading check box on a left click, and moves the current row up or down through two
 * external buttons. SetButtons wires the buttons, and OnRowEnter and OnRowsAdded keep their
 * Enabled state in line with the current row's position. A button click raises SwapRow with the
 * source and destination indices, then asks a DataTableSetting data source to move the row, then
 * makes the moved row current again at its destination.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Kakeibo_cs.Setting
{
    /// <summary>
    /// 設定一覧用のDataGridView
    /// </summary>
    class DataGridViewSetting : DataGridView
    {
        /// <summary>
        /// These are the optional move buttons passed in through SetButtons. They stay null until
        /// then, and OnRowEnter and OnRowsAdded check for null before touching them.
        /// </summary>
        Button buttonUp;
        Button buttonDown;

        /// <summary>
        /// When set, OnSelectionChanged moves any selection in another column back to this column
        /// in the same row, and swapRow uses it to place the current cell. When null, selection is
        /// left free.
        /// </summary>
        internal string SelectOnlyColumnName;

        /// <summary>
        /// Raised after a left click on a check-box first column has already flipped the cell
        /// value, so handlers see the new value.
        /// </summary>
        internal event DataGridViewCellMouseEventHandler CheckBoxMouseDown;
        /// <summary>
        /// Raised before the data table moves the row, so handlers still see the rows at their old
        /// indices.
        /// </summary>
        internal event EventHandler<SwapRowEventArgs> SwapRow;

        public DataGridViewSetting()
        {
            this.MultiSelect = false;
            this.AllowUserToResizeColumns = false;
            this.AllowUserToResizeRows = false;
            this.AllowUserToAddRows = false;
            this.ColumnHeadersVisible = false;
            this.RowHeadersVisible = false;
            this.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.BackgroundColor = System.Drawing.Color.White;
        }

        /// <summary>
        /// 現在選択しているデータ行
        /// </summary>
        internal DataRow CurrentDataRow
        {
            // Returns null when no row is current. Otherwise the bound item is cast to
            // DataRowView, so the grid must be bound to a DataTable or DataView.
            get
            {
                if (this.CurrentRow == null)
                {
                    return null;
                }
                else
                {
                    return ((DataRowView)this.CurrentRow.DataBoundItem).Row;
                }
            }
        }

        /// <summary>
        /// 指定した行位置のデータ行
        /// </summary>
        /// <param name="rowIndex">行位置</param>
        /// <returns></returns>
        internal DataRow GetDataRow(int rowIndex)
        {
            // Out-of-range indices return null instead of throwing. This covers negative values
            // and any index on an empty grid.
            if (rowIndex >= this.Rows.Count || rowIndex < 0)
            {
                return null;
            }
            return ((DataRowView)this.Rows[rowIndex].DataBoundItem).Row;
        }

        /// <summary>
        /// 行移動用のボタンを設定
        /// </summary>
        /// <param name="buttonUp"></param>
        /// <param name="buttonDown"></param>
        internal void SetButtons(Button buttonUp, Button buttonDown)
        {
            this.buttonUp = buttonUp;
            this.buttonDown = buttonDown;

            // Each button is optional. A null argument is stored as null and gets no Click
            // handler.
            if (buttonUp != null)
            {
                buttonUp.Click += new EventHandler(buttonUp_Click);
            }
            if (buttonDown != null)
            {
                buttonDown.Click += new EventHandler(buttonDown_Click); ;
            }
        }

        #region override

        /// <summary>
        /// 行入力時のイベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnRowEnter(DataGridViewCellEventArgs e)
        {
            base.OnRowEnter(e);
            // Up is enabled only past the first row and Down only before the last. For example,
            // with 4 rows, entering row 0 turns Up off and Down on, and entering row 3 turns Up on
            // and Down off.
            if (buttonUp != null)
            {
                this.buttonUp.Enabled = e.RowIndex > 0;
            }
            if (buttonDown != null)
            {
                this.buttonDown.Enabled = e.RowIndex < this.Rows.Count - 1;
            }
        }

        /// <summary>
        /// 行が追加された際のイベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnRowsAdded(DataGridViewRowsAddedEventArgs e)
        {
            base.OnRowsAdded(e);
            // Added rows change the row count, so Down is checked again against the current row's
            // index and the new count.
            if (this.buttonDown != null && this.CurrentRow != null)
            {
                this.buttonDown.Enabled = this.CurrentRow.Index < this.Rows.Count - 1;
            }
        }

        /// <summary>
        /// 選択変更時のイベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);

            if (this.CurrentCell == null)
            {
                return;
            }
            // Setting CurrentCell here raises OnSelectionChanged again. The second pass finds the
            // cell already in the chosen column and stops.
            if (this.SelectOnlyColumnName != null && this.CurrentCell.OwningColumn.Name != this.SelectOnlyColumnName)
            {
                this.CurrentCell = this[this.Columns[this.SelectOnlyColumnName].Index, this.CurrentCell.RowIndex];
            }
        }

        /// <summary>
        /// セルクリック時のイベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseDown(e);

            // Only the left button is handled; other buttons get just the base handling.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            // チェックボックスの列
            // 「セルの値がかわるまえに発生する」処理なのかセル上で右クリックでもチェックボックスが動いた、
            // とはいえCommitEditは呼出せない、MouseLeftでしか動かない、Enterキーが取れないので、
            // 動いてしまった分はひっくり返して、メソッド参照などから変更したとき同様の処理を書いて終了する
            if (e.ColumnIndex == 0 && this.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
            {
                // The cell value is cast to bool and inverted directly rather than through an edit
                // commit.
                DataGridViewCell cell = this[e.ColumnIndex, e.RowIndex];
                cell.Value = !(bool)cell.Value;

                if (this.CheckBoxMouseDown != null)
                {
                    this.CheckBoxMouseDown(this, e);
                }
            }
        }

        #endregion

        void buttonUp_Click(object sender, EventArgs e)
        {
            // The source row comes from CurrentCell. Clicking Up on row 0 does nothing.
            int srcRow = this.CurrentCell.RowIndex;
            if (srcRow == 0)
            {
                return;
            }
            this.swapRow(srcRow, srcRow - 1);
        }

        void buttonDown_Click(object sender, EventArgs e)
        {
            int srcRow = this.CurrentCell.RowIndex;
            // On the last row Down does nothing. For example, with 5 rows, row 4 returns early and
            // row 2 moves to 3.
            if (srcRow == this.Rows.Count - 1)
            {
                return;
            }
            this.swapRow(srcRow, srcRow + 1);
        }

        void swapRow(int rowIndex, int targetRowIndex)
        {
            // Nothing moves unless a SwapRow handler is attached and the data source is a
            // DataTableSetting. The grid only reflects the change made in the table.
            if (this.SwapRow != null && this.DataSource is DataTableSetting)
            {
                SwapRowEventArgs args = new SwapRowEventArgs(rowIndex, targetRowIndex);
                this.SwapRow(this, args);
                ((DataTableSetting)this.DataSource).MoveRow(rowIndex, targetRowIndex);

                // Moving the row resets the selection, so the moved row is made current again at its
                // new index, e.g. 3 to 2 when moving up; the next click then moves the same row.
                this.CurrentCell = this[this.Columns[this.SelectOnlyColumnName].Index, targetRowIndex];
            }
        }
    }

    /// <summary>
    /// Carries one move's source and destination row indices to SwapRow handlers. The button
    /// handlers always pass indices one apart.
    /// </summary>
    class SwapRowEventArgs : EventArgs
    {
        internal int SrcRowIndex = 0;
        internal int DestRowIndex = 0;

        internal SwapRowEventArgs(int srcRowIndex, int destRowIndex)
        {
            this.SrcRowIndex = srcRowIndex;
            this.DestRowIndex = destRowIndex;
        }
    }
}
