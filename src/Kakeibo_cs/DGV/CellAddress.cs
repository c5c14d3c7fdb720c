/*
 * Holds a column and row index pair for one DataGridView and turns it into the cell at that
 * position, header cells included. Index -1 picks a row or column header, and both -1 pick the
 * top-left header cell. The -2 that Clear sets maps to no cell, so Cell returns null until Set is
 * called with a real position.
 */
using System.Windows.Forms;

namespace Kakeibo_cs.DGV
{
    public class CellAddress
    {
        /// <summary>
        /// Grid the indices are resolved against. Cell reads it on every access, so the result
        /// follows any later change to the grid's rows or columns.
        /// </summary>
        DataGridView dgv;

        /// <summary>行インデックス</summary>
        public int RowIndex
        { get; set; }

        /// <summary>列インデックス</summary>
        public int ColumnIndex
        { get; set; }

        /// <summary>参照</summary>
        public DataGridViewCell Cell
        {
            get
            {
                return this.GetCell(this.ColumnIndex, this.RowIndex);
            }
        }

        #region コンストラクタ
        // -----------------------------------------------
        // #### コンストラクタ==============================
        // -----------------------------------------------
        /// <summary>
        /// 空
        /// </summary>
        public CellAddress(DataGridView dgv)
        {
            this.dgv = dgv;
            this.Clear();
        }

        /// <summary>
        /// セルアドレスを初期化する
        /// </summary>
        public void Clear()
        {
            // -2 is below every index GetCell maps, so a cleared address resolves to null and not
            // to a header cell.
            this.RowIndex = -2;
            this.ColumnIndex = -2;
        }

        /// <summary>
        /// 列・行インデックスを設定する
        /// </summary>
        /// <param name="columnIndex">列インデックス</param>
        /// <param name="rowIndex">行インデックス</param>
        public void Set(int columnIndex, int rowIndex)
        {
            this.RowIndex = rowIndex;
            this.ColumnIndex = columnIndex;
        }

        #endregion


        #region イベント
        // -----------------------------------------------
        // #### イベント==============================
        // -----------------------------------------------
        public DataGridViewCell GetCell(int columnIndex, int rowIndex)
        {
            // データセルを選択しているとき  
            if (rowIndex >= 0)
            {
                if (columnIndex >= 0)
                {
                    // Both indices are zero or more, so this is a data cell. For example, row 3
                    // and column 2 give dgv[2, 3], since the indexer takes the column first.
                    return this.dgv[columnIndex, rowIndex];
                }
                else if (columnIndex == -1)
                {
                    return this.dgv.Rows[rowIndex].HeaderCell;
                }
            }
            // 列ヘッダー、または、左上隅のセルを選択しているとき  
            else if (rowIndex == -1)
            {
                if (columnIndex >= 0)
                {
                    return this.dgv.Columns[columnIndex].HeaderCell;
                }
                else if (columnIndex == -1)
                {
                    return this.dgv.TopLeftHeaderCell;
                }
            }

            // Any index below -1 in either position, such as the cleared -2, ends here.
            return null;
        }

        #endregion
    }
}
