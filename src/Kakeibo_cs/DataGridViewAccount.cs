/*
 * Extends the account grid with a diary link column. Hovering over a row's diary cell swaps in an
 * open image when the row has a day. A left click on it either passes the parsed date to the
 * OpenDiary callback, or shows a balloon tip over the day cell asking for a date.
 * CreateDiaryColumn must run before rows are added or mouse events arrive, because every handler
 * reads ColumnDiary.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonLib;
using Kakeibo_cs.Lib;

namespace Kakeibo_cs
{
    class DataGridViewAccount : DGV.Kakeibo
    {
        // 日記カラム
        public DiaryLinkColumn ColumnDiary;

        // 日記を開きます。
        public Action<DateTime> OpenDiary;

        // 入力を促すときに使用するツールチップ。
        ToolTip toolTip;

        // コンストラクタ。
        public DataGridViewAccount()
        {
            // 入力を促すときに使用するツールチップを作成。
            toolTip = new ToolTip();
            toolTip.IsBalloon = true;

            // イベントを登録。
            CellMouseEnter += dgvAccount_CellMouseEnter;
            CellMouseLeave += dgvAccount_CellMouseLeave;
            RowsAdded += dgv_RowsAdded;
            this.sortable = true;
            // Clicks on the diary cell are handled through the base grid's CellMouseDownTabStop
            // event, not through CellClick.
            CellMouseDownTabStop += DataGridViewAccount_CellClick;
        }

        /// <summary>
        /// 指定したセルがクリックされ後実行する処理。
        /// </summary>
        private void DataGridViewAccount_CellClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only the left button opens a diary or shows the prompt; other buttons are ignored.
            if (e.Button != MouseButtons.Left)
                return;

            // RowIndex is -1 for the header row, so clicking the diary column's header does
            // nothing.
            if (e.ColumnIndex == ColumnDiary.DisplayIndex &&        // 日記リンクカラム
                e.RowIndex >= 0)                                    // データ行
            {
                // クリックしたデータの行を取得。
                AccountRow accountRow = GetData(e.RowIndex);

                // 日付が入力していたら。
                if (accountRow.Date.Day != null)
                {
                    // The row's date string is parsed into a DateTime and handed to OpenDiary, so
                    // OpenDiary must be assigned before the user can click.
                    DateTime date;
                    DateParse.Ymd(accountRow.Date.DateStr, out date);

                    // 日記を開きます。
                    OpenDiary(date);
                }
                else
                {
                    string message = "日付を入力してください。";

                    // 日付カラムの中央を基点に座標を作ります。
                    Rectangle dayRect = GetCellDisplayRectangle(ColumnDay.DisplayIndex, e.RowIndex, false);
                    // The tip is anchored at the centre of the day cell in grid coordinates; for
                    // example, a cell at X=100, Y=20 with size 60x22 gives the point (130, 31).
                    Point spot = new Point(dayRect.X + (dayRect.Width / 2), dayRect.Y + (dayRect.Height / 2));

                    // ツールチップを表示。
                    toolTip.Active = true;
                    // The tip disappears after 5000 milliseconds.
                    toolTip.Show(message, this, spot, 5000);
                }
            }
        }

        /// <summary>
        /// リソースを破棄する。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The tooltip is owned by this grid, so it is released here before the base grid
            // disposes itself.
            this.toolTip.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// 日記カラムを作成する。
        /// </summary>
        public void CreateDiaryColumn()
        {
            // Each call creates and adds a new column and replaces ColumnDiary, so calling it
            // twice adds a second diary column and the handlers follow only the newer one.
            ColumnDiary = new DiaryLinkColumn();
            ColumnDiary.Name = "dgvColumnDiary";
            // The width is fixed at 29 pixels, and users cannot resize the column.
            ColumnDiary.Width = 29;
            ColumnDiary.IsPaintFocus = false;
            ColumnDiary.Resizable = DataGridViewTriState.False;
            ColumnDiary.HeaderText = "日記";
            // データなしでスタイルを変更させない
            ColumnDiary.DefaultCellStyle.NullValue = null;
            // データプロパティ名
            ColumnDiary.DataPropertyName = "haveDiary";
            // 登録
            this.Columns.Add(ColumnDiary);

            // ヘッダーのスタイルを変更
            Font columnHeaderFont = new Font(DefaultFont.Name, 10, FontStyle.Regular, GraphicsUnit.Pixel);
            // The header text uses a 10-pixel font in the default font family rather than the
            // grid's usual header font.
            ColumnDiary.HeaderCell.Style.Font = columnHeaderFont;
        }

        /// <summary>
        /// マウスがセルに入った時のイベント
        /// </summary>
        private void dgvAccount_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // 列名の行では何もしない
            if (e.RowIndex == -1)
                return;

            // 日記リンクカラム
            if (e.ColumnIndex == ColumnDiary.DisplayIndex)
            {
                // マウスをセルに入れた場合
                AccountRow accountRow = GetData(e.RowIndex);

                // 日付が入力されている場合。
                if (accountRow.Date.Day != null)
                {
                    ((DiaryLinkCell)this[e.ColumnIndex, e.RowIndex]).IsShowOpenImage = true;
                    // Repainting makes the cell's GetFormattedValue run again and return the open
                    // image; rows without a day keep their normal image.
                    this.UpdateCellValue(e.ColumnIndex, e.RowIndex);
                }
            }
        }
        /// <summary>
        /// マウスがセルから離れた時のイベント
        /// </summary>
        void dgvAccount_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            // 列名の行では何もしない
            if (e.RowIndex == -1)
                return;

            // 日記リンクカラム
            if (e.ColumnIndex == ColumnDiary.DisplayIndex)
            {
                ((DiaryLinkCell)this[e.ColumnIndex, e.RowIndex]).IsShowOpenImage = false;
                // Leaving always clears the flag, even on rows without a day, and the repaint
                // sends the cell back to the diary mark or to blank.
                this.UpdateCellValue(e.ColumnIndex, e.RowIndex);
            }
        }

        /// <summary>
        /// データ行が追加後に実行するイベント
        /// </summary>
        void dgv_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Tabｷｰでフォーカスを取らないようにする。
            for (int i = e.RowIndex, count = e.RowIndex + e.RowCount; i < count; i++)
            {
                ((DGV.IDGVCellKakeibo)this[ColumnDiary.DisplayIndex, i]).TabStop = false;
            }
        }
    }
}
