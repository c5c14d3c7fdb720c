/*
 * Shows one month of account entries in a grid, with monthly totals and a shared calendar. Every
 * change of date goes through setDate: calendar clicks, Init and EnableSwitch. When the month
 * differs, setDate builds a new AccountMonth, binds it to the grid, and redraws the heading,
 * totals and calendar marks. saveRow writes rows to storage when a row is validated or left, and
 * SaveWhenLeave writes the current row. Day edits keep the month's per-day index and the calendar
 * marks in step. The calendar must be supplied through CalendarInit before Init, and DisableSwitch
 * detaches it again.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Kakeibo_cs.Component;
using Kakeibo_cs.DGV;
using Kakeibo_cs.Lib;
using Kakeibo_cs.Properties;

namespace Kakeibo_cs
{
    /// <summary>
    /// 家計簿の画面。kakeibo.Date の月の明細を表に出し、月の収入・支出・収支とカレンダーを並べる。
    /// 明細は行を離れたときと画面を離れるときに書き込む。
    /// </summary>
    public class UcAccount : SwitchingUserControl
    {
        private KakeiboAppli kakeibo;
        private Form form;
        /// <summary>
        /// Set by CalendarInit and reset to null by DisableSwitch, so a calendar has to be supplied
        /// again before this screen uses it.
        /// </summary>
        private MenuCalendar menuCalendar = null;    //カレンダーメニューアクセス用
        /// <summary>
        /// The loaded month. Null means nothing is loaded, which makes setDate reload and
        /// SaveWhenLeave do nothing.
        /// </summary>
        private AccountMonth month = null;
        /// <summary>
        /// False until the first setDate call, so there is no previous day to unselect on the
        /// calendar yet.
        /// </summary>
        private bool isSetDate = false;
        /// <summary>
        /// 編集を始めたときの日付セルの日。日が変わったらカレンダーの印を付け直す。
        /// </summary>
        private int? editDay;

        /// <summary>
        /// 日記の列をクリックしたとき、その日の日記を開く
        /// </summary>
        public Action<DateTime> ClickOpenDiary;

        /// <summary>
        /// Rebuilt by createDgv whenever categories or cards change, which is why its handlers are
        /// attached in createDgv rather than in InitializeComponent.
        /// </summary>
        private DataGridViewAccount dgv;
        private RoundBorderPanel panelMain;
        private HeadingLabel headingLabelDate;
        private RoundBorderPanel borderPanelTotal;
        private Label labelIncome;
        private Label labelExpenditure;
        private Label labelProfit;
        private ContextMenuStrip contextMenuStripHeader;
        private ToolStripMenuItem toolStripMenuItemMemo;
        private ContextMenuStrip contextMenuStripRow;
        private ToolStripMenuItem toolStripMenuItemInsert;
        private ToolStripMenuItem toolStripMenuItemDelete;
        /// <summary>
        /// 行のメニューを開いた行
        /// </summary>
        private int menuRowIndex;

        public UcAccount()
        {
            this.InitializeComponent();
        }

        #region カレンダー

        /// <summary>
        /// カレンダーを作る。作ったカレンダーは他の画面にも渡される。
        /// </summary>
        public MenuCalendar CalendarInit()
        {
            this.menuCalendar = new MenuCalendar();
            return this.menuCalendar;
        }

        /// <summary>
        /// 作ってあるカレンダーを使う
        /// </summary>
        public void CalendarInit(MenuCalendar menuCalendar)
        {
            this.menuCalendar = menuCalendar;
        }

        private void addCalendarEvent()
        {
            // Each handler subscribed here is removed again by clearCalendarEvent, because the
            // calendar object is shared with other screens.
            this.menuCalendar.SelectDay += this.menuCalendar_SelectDay;
            this.menuCalendar.SelectToday += this.menuCalendar_SelectToday;
            this.menuCalendar.NextMonth += this.menuCalendar_NextMonth;
            this.menuCalendar.PrevMonth += this.menuCalendar_PrevMonth;
            this.menuCalendar.NextYear += this.menuCalendar_NextYear;
            this.menuCalendar.PrevYear += this.menuCalendar_PrevYear;
        }

        private void clearCalendarEvent()
        {
            this.menuCalendar.SelectDay -= this.menuCalendar_SelectDay;
            this.menuCalendar.SelectToday -= this.menuCalendar_SelectToday;
            this.menuCalendar.NextMonth -= this.menuCalendar_NextMonth;
            this.menuCalendar.PrevMonth -= this.menuCalendar_PrevMonth;
            this.menuCalendar.NextYear -= this.menuCalendar_NextYear;
            this.menuCalendar.PrevYear -= this.menuCalendar_PrevYear;
        }

        private void menuCalendar_SelectDay(Control c, DateTime date) { this.setDate(date); }
        private void menuCalendar_SelectToday(Control c) { this.setDate(DateTime.Today); }
        private void menuCalendar_NextMonth() { this.setDate(this.kakeibo.Date.AddMonths(1)); }
        private void menuCalendar_PrevMonth() { this.setDate(this.kakeibo.Date.AddMonths(-1)); }
        /// <summary>
        /// A year step is 12 months. AddMonths clamps the day, so the 29th of February plus 12
        /// months becomes the 28th.
        /// </summary>
        private void menuCalendar_NextYear() { this.setDate(this.kakeibo.Date.AddMonths(12)); }
        private void menuCalendar_PrevYear() { this.setDate(this.kakeibo.Date.AddMonths(-12)); }

        /// <summary>
        /// 明細のある日と日記のある日に印を付ける
        /// </summary>
        private void markMonth()
        {
            // Enumerating the month yields AccountRow items. Rows with no day, such as blank rows,
            // get no mark.
            foreach (AccountRow row in this.month)
            {
                if (row.Day != null)
                    this.menuCalendar.MarkAccount((int)row.Day);
            }
            // DiaryList supplies the day numbers that have diary entries.
            foreach (int day in this.month.DiaryList)
            {
                this.menuCalendar.MarkDiary(day);
            }
        }

        #endregion

        #region クラス共通テンプレ

        /// <summary>
        /// 予約した明細を書き込み、kakeibo.Date の月を表示する
        /// </summary>
        public void Init(KakeiboAppli kakeibo, Form form)
        {
            // Runs before setDate, so the inserted rows are part of the month read below.
            new AccountAutoInput().InsertAccountRows();
            // 表の入力補助は種類とよく使う明細を作るときに読むので、表は前の画面が保存してから作る
            this.createDgv();

            this.kakeibo = kakeibo;
            this.form = form;
            // Removed again in DisableSwitch.
            this.form.Move += this.form_Move;

            // menuCalendar must already be set through CalendarInit; otherwise both this call and
            // addCalendarEvent receive null.
            this.Controls.Add(this.menuCalendar);
            this.addCalendarEvent();

            // month is still null at this point, so setDate loads the month of kakeibo.Date.
            this.setDate(this.kakeibo.Date);
        }

        /// <summary>
        /// 列の幅と備考の表示を設定から戻す
        /// </summary>
        public void SetDgvAttribute()
        {
            // Each column width is restored from its own configuration key.
            ColumnWidthSetting.LoadAndSetKey(this.dgv.ColumnDay, KakeiboConfigKeys.AccountColumnDateWidth);
            ColumnWidthSetting.LoadAndSetKey(this.dgv.ColumnCategory, KakeiboConfigKeys.AccountColumnCategoryWidth);
            ColumnWidthSetting.LoadAndSetKey(this.dgv.ColumnContent, KakeiboConfigKeys.AccountColumnContentWidth);
            ColumnWidthSetting.LoadAndSetKey(this.dgv.ColumnIncome, KakeiboConfigKeys.AccountColumnIncomeWidth);
            ColumnWidthSetting.LoadAndSetKey(this.dgv.ColumnExpenditure, KakeiboConfigKeys.AccountColumnExpenditureWidth);
            ColumnWidthSetting.LoadAndSetKey(this.dgv.ColumnCredit, KakeiboConfigKeys.AccountColumnCreditWidth);
            ColumnWidthSetting.LoadAndSetKey(this.dgv.ColumnMemo, KakeiboConfigKeys.AccountColumnMemoWidth);
            // Attached after the widths are restored, so restoring them does not raise this
            // handler.
            this.dgv.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.dgv.ActionColumnWidthChanged);

            this.dgv.ColumnMemo.Visible = KakeiboConfigs.AccountColumnMemoVisible;
        }

        /// <summary>
        /// 設定でカテゴリーかカードが変わっていたら、表を作り直して読み直す
        /// </summary>
        public override void EnableSwitch()
        {
            // PageController は Init より前にも呼ぶ
            if (this.kakeibo == null || !(this.kakeibo.NeedReloadCategory || this.kakeibo.NeedReloadCredit))
                return;

            // Saves the current row while the old grid and month still exist.
            this.SaveWhenLeave();
            this.panelMain.Controls.Remove(this.dgv);
            this.dgv.Dispose();
            this.createDgv();
            this.SetDgvAttribute();
            // Clearing month forces setDate to load rows into the new grid, even when the month is
            // the same.
            this.month = null;
            this.setDate(this.kakeibo.Date);
        }

        /// <summary>
        /// 画面切り替えでカレンダーを外す
        /// </summary>
        public override void DisableSwitch()
        {
            this.form.Move -= this.form_Move;
            this.clearCalendarEvent();
            this.Controls.Remove(this.menuCalendar);
            // Removes this screen's day selection before the shared calendar is handed to another
            // screen.
            this.menuCalendar.UnSelectCurrentDay(this.kakeibo.Date.Day);
            this.menuCalendar = null;
        }

        /// <summary>
        /// 編集中の行を書き込む
        /// </summary>
        public override void SaveWhenLeave()
        {
            if (this.month == null || this.dgv.CurrentCell == null)
                return;
            // EndEdit commits any pending cell edit into the row first, so saveRow sees the row as
            // changed.
            this.dgv.EndEdit();
            this.saveRow(this.dgv.CurrentCell.RowIndex);
        }

        #endregion

        #region データセット

        /// <summary>
        /// 指定した日を表示する。月が変わるときは月の明細を読み直す。
        /// </summary>
        private void setDate(DateTime date)
        {
            if (this.isSetDate)
            {
                this.menuCalendar.UnSelectCurrentDay(this.kakeibo.Date.Day);
            }
            // Compares year and month as yyyyMM strings, so the 31st and the 1st of the same month
            // match and a day change within the month skips the reload.
            if (this.month == null || this.month.Date.ToString("yyyyMM") != date.ToString("yyyyMM"))
            {
                // セルを離れて編集中の行を書き込む (残すと、表が新しい月を読むときにその行番号で新しい月の行を読む)
                this.dgv.CurrentCell = null;
                // The month is keyed by its first day.
                this.month = new AccountMonth(CommonLib.Date.BeginningOfMonth(date));
                // 日付の列の曜日は、表が新しい月を読む前にその月にしておく
                this.dgv.ColumnDay.Date = this.month.Date;
                this.dgv.DataSource = this.month;
                // Pads the month with blank rows up to the grid's FillLines count; dgv_SizeChanged
                // repeats this when the grid is resized.
                this.month.FillSpaceRow(this.dgv.FillLines);

                this.headingLabelDate.DrawInit();
                this.headingLabelDate.DrawYm(this.month.Date);
                this.headingLabelDate.DrawImage(Resources.HeadingLabelKakeiboDate, new Rectangle(Point.Empty, Resources.HeadingLabelKakeiboDate.Size));
                this.headingLabelDate.DrawFinish();
                this.showTotal();

                // Drawing and marking are bracketed by BeginUpdate and EndUpdate, so the calendar
                // is redrawn once.
                this.menuCalendar.BeginUpdate();
                this.menuCalendar.Draw(date);
                this.markMonth();
                this.menuCalendar.EndUpdate();
            }
            // kakeibo.Date is updated after any reload, so the unselect call in the next setDate
            // uses this day.
            this.kakeibo.Date = date;
            this.menuCalendar.SelectCurrentDay(date.Day);
            this.scrollToDay(date.Day);
            this.isSetDate = true;
        }

        /// <summary>
        /// その日 (なければ後の日、それもなければ空行) の行を一番上に出し、その日付のセルに移る
        /// </summary>
        private void scrollToDay(int day)
        {
            // Example: for day 5 with entries on days 3 and 10, this picks the day-10 row; for day
            // 20 with no later entry, it falls back to the first unregistered row.
            AccountRow row = this.month.Cast<AccountRow>().FirstOrDefault(r => r.IsRegisterd && r.Day >= day)
                ?? this.month.Cast<AccountRow>().FirstOrDefault(r => !r.IsRegisterd);
            // When no row qualifies, the scroll position and current cell are left as they were.
            if (row == null)
                return;
            int i = this.month.IndexOf(row);
            this.dgv.FirstDisplayedScrollingRowIndex = i;
            this.dgv.CurrentCell = this.dgv[this.dgv.ColumnDay.Index, i];
        }

        /// <summary>
        /// 変更のある行をデータベースに書き込み、月の合計を出し直す
        /// </summary>
        private void saveRow(int rowIndex)
        {
            AccountRow row = this.month[rowIndex];
            if (!row.IsChanged)
                return;
            // Clears the flag before writing, so a second call for the same row (RowValidated and
            // RowLeave both lead here) returns at once.
            row.IsChanged = false;
            this.month.UpdateRow(rowIndex);
            this.showTotal();
        }

        private void showTotal()
        {
            // "#,0" adds thousands separators and drops decimals, so 1234567 is shown as
            // 1,234,567.
            this.labelIncome.Text = this.month.MonthIncome.ToString("#,0");
            this.labelExpenditure.Text = this.month.MonthExpenditure.ToString("#,0");
            this.labelProfit.Text = this.month.MonthProfit.ToString("#,0");
        }

        #endregion

        #region 表のイベント

        private void dgv_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Remembers the day before editing, so dgv_CellValueChanged can move the row from that
            // day to the new one.
            if (this.dgv.Columns[e.ColumnIndex] == this.dgv.ColumnDay)
                this.editDay = this.month[e.RowIndex].Day;
        }

        /// <summary>
        /// 日付が変わったら、その日の明細の数 (カレンダーの印) と日記の印を付け直す
        /// </summary>
        private void dgv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only committed changes to the day column of real rows matter here.
            if (e.RowIndex < 0 || this.dgv.Columns[e.ColumnIndex] != this.dgv.ColumnDay)
                return;
            AccountRow row = this.month[e.RowIndex];
            // When the day is unchanged, the per-day index and the marks are already correct.
            if (row.Day == this.editDay)
                return;
            // RemoveDay's result is treated as the number of rows left on the old day. When it
            // reaches zero, that day's mark is cleared.
            if (this.editDay != null && this.month.RemoveDay((int)this.editDay, row) == 0)
                this.menuCalendar.ClearMark((int)this.editDay);
            if (row.Day != null)
            {
                this.month.AddDay((int)row.Day, row);
                this.menuCalendar.MarkAccount((int)row.Day);
            }
            // Updated so that later changes in the same edit compare against the new day.
            this.editDay = row.Day;
            this.dgv.InvalidateRow(e.RowIndex);
        }

        private void dgv_RowValidated(object sender, DataGridViewCellEventArgs e)
        {
            this.saveRow(e.RowIndex);
        }

        private void dgv_SizeChanged(object sender, EventArgs e)
        {
            if (this.month != null)
                this.month.FillSpaceRow(this.dgv.FillLines);
        }

        /// <summary>
        /// 表の中から画面を替えるので、表のイベントが終わってから開く
        /// </summary>
        private void openDiary(DateTime date)
        {
            // BeginInvoke queues the call on the UI thread, so it runs only after the current grid
            // handler has returned.
            this.BeginInvoke(new Action(() => this.ClickOpenDiary(date)));
        }

        /// <summary>
        /// 列の見出しの右クリックで、備考を出すかどうかを選ぶ。行の右クリックで、行の挿入と削除を選ぶ。
        /// </summary>
        private void dgv_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;
            // HitTest tells whether the right click was on a column header, a cell or elsewhere;
            // clicks anywhere else open no menu.
            DataGridView.HitTestInfo hit = this.dgv.HitTest(e.X, e.Y);
            if (hit.Type == DataGridViewHitTestType.ColumnHeader)
            {
                this.toolStripMenuItemMemo.Checked = this.dgv.ColumnMemo.Visible;
                this.contextMenuStripHeader.Show(this.dgv, e.Location);
            }
            else if (hit.Type == DataGridViewHitTestType.Cell)
            {
                // Saved for the insert and delete items, which act on the row under the mouse
                // rather than the current row.
                this.menuRowIndex = hit.RowIndex;
                this.contextMenuStripRow.Show(this.dgv, e.Location);
            }
        }

        /// <summary>
        /// 開いた行の上に空行を入れ、その日付のセルに移る
        /// </summary>
        private void toolStripMenuItemInsert_Click(object sender, EventArgs e)
        {
            // セルを離れて編集中の行を書き込んでから行を変える (EditOnEnter の表はセルの編集を続け、行が動くとその値を別の行に書く)
            this.dgv.CurrentCell = null;
            this.month.AddRowAt(this.menuRowIndex);
            // Moves to the day cell of the inserted row, which now sits at the clicked index.
            this.dgv.CurrentCell = this.dgv[this.dgv.ColumnDay.Index, this.menuRowIndex];
        }

        /// <summary>
        /// 開いた行をデータベースと表から消し、合計とカレンダーの印を直す
        /// </summary>
        private void toolStripMenuItemDelete_Click(object sender, EventArgs e)
        {
            // Clears the current cell first, as insert does, so any pending edit is written before
            // the rows change.
            this.dgv.CurrentCell = null;
            AccountRow row = this.month[this.menuRowIndex];
            if (row.Day != null && this.month.RemoveDay((int)row.Day, row) == 0)
                this.menuCalendar.ClearMark((int)row.Day);
            this.month.RemoveRowAt(this.menuRowIndex);
            this.showTotal();
            // Clamped so that deleting the last row selects the new last row; with 30 rows,
            // deleting index 29 selects index 28.
            this.dgv.CurrentCell = this.dgv[this.dgv.ColumnDay.Index, Math.Min(this.menuRowIndex, this.dgv.RowCount - 1)];
        }

        private void toolStripMenuItemMemo_Click(object sender, EventArgs e)
        {
            this.dgv.ColumnMemo.Visible = !this.dgv.ColumnMemo.Visible;
            // Persisted, so SetDgvAttribute restores it the next time.
            KakeiboConfigs.AccountColumnMemoVisible = this.dgv.ColumnMemo.Visible;
        }

        /// <summary>
        /// ウィンドウが動いたら、セルの下に出している入力補助を閉じる
        /// </summary>
        private void form_Move(object sender, EventArgs e)
        {
            // Only these three columns open a dropdown below the cell, so only they are closed
            // when the window moves.
            foreach (LayerTextBoxColumn column in new LayerTextBoxColumn[] { this.dgv.ColumnCategory, this.dgv.ColumnContent, this.dgv.ColumnCredit })
            {
                column.DropDownButton.Disable();
            }
        }

        #endregion

        #region コンポーネント

        private void createDgv()
        {
            this.dgv = new DataGridViewAccount();
            this.dgv.Name = "dgv";
            this.dgv.Location = new Point(5, 30);
            // Sized to the panel with a 5-pixel margin on each side and room for the heading
            // above. The anchors keep it resizing with the panel.
            this.dgv.Size = new Size(this.panelMain.Width - 10, this.panelMain.Height - 35);
            this.dgv.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgv.CreateColumns();
            this.dgv.CreateDiaryColumn();
            this.dgv.OpenDiary = this.openDiary;

            // CellBeginEdit and CellValueChanged together keep the day index and the calendar
            // marks in step.
            this.dgv.CellBeginEdit += this.dgv_CellBeginEdit;
            this.dgv.CellValueChanged += this.dgv_CellValueChanged;
            this.dgv.RowValidated += this.dgv_RowValidated;
            // Mono raises no RowValidated; its RowLeave comes after the edit is committed
            this.dgv.RowLeave += this.dgv_RowValidated;
            this.dgv.SizeChanged += this.dgv_SizeChanged;
            this.dgv.MouseUp += this.dgv_MouseUp;
            this.panelMain.Controls.Add(this.dgv);
        }

        /// <summary>
        /// Adds a caption image and a right-aligned value label at height y, and returns the label
        /// for showTotal to fill.
        /// </summary>
        private Label createTotal(string name, Image caption, int y)
        {
            var pictureBox = new PictureBox();
            pictureBox.Image = caption;
            pictureBox.Location = new Point(8, y);
            pictureBox.Size = new Size(50, 16);
            pictureBox.TabStop = false;
            this.borderPanelTotal.Controls.Add(pictureBox);

            var label = new Label();
            label.Name = name;
            label.Location = new Point(60, y);
            label.Size = new Size(108, 16);
            label.TextAlign = ContentAlignment.MiddleRight;
            this.borderPanelTotal.Controls.Add(label);
            return label;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.panelMain = new RoundBorderPanel();
            this.panelMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelMain.BackColor = Color.FromArgb(244, 235, 196);
            this.panelMain.BorderColor = Color.FromArgb(233, 209, 163);
            this.panelMain.Location = new Point(186, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new Size(530, 450);

            this.headingLabelDate = new HeadingLabel();
            this.headingLabelDate.Location = new Point(8, 8);
            this.headingLabelDate.Name = "headingLabelDate";
            this.headingLabelDate.Size = new Size(201, 16);
            this.headingLabelDate.TabStop = false;
            this.panelMain.Controls.Add(this.headingLabelDate);

            this.borderPanelTotal = new RoundBorderPanel();
            this.borderPanelTotal.BorderColor = Color.FromArgb(221, 221, 221);
            this.borderPanelTotal.Location = new Point(0, 228);
            this.borderPanelTotal.Name = "borderPanelTotal";
            this.borderPanelTotal.Size = new Size(178, 84);
            this.labelIncome = this.createTotal("labelIncome", Resources.TotalLabelIncome, 10);
            this.labelExpenditure = this.createTotal("labelExpenditure", Resources.TotalLabelExpenditure, 34);
            this.labelProfit = this.createTotal("labelProfit", Resources.TotalLabelProfit, 58);

            this.toolStripMenuItemMemo = new ToolStripMenuItem("備考を表示");
            this.toolStripMenuItemMemo.Click += this.toolStripMenuItemMemo_Click;
            this.contextMenuStripHeader = new ContextMenuStrip();
            this.contextMenuStripHeader.Items.Add(this.toolStripMenuItemMemo);

            this.toolStripMenuItemInsert = new ToolStripMenuItem("行を挿入");
            this.toolStripMenuItemInsert.Click += this.toolStripMenuItemInsert_Click;
            this.toolStripMenuItemDelete = new ToolStripMenuItem("行を削除");
            this.toolStripMenuItemDelete.Click += this.toolStripMenuItemDelete_Click;
            this.contextMenuStripRow = new ContextMenuStrip();
            this.contextMenuStripRow.Items.AddRange(new ToolStripItem[] { this.toolStripMenuItemInsert, this.toolStripMenuItemDelete });

            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.borderPanelTotal);
            this.Name = "UcAccount";
            this.Size = new Size(716, 450);
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The context menus are not kept in a components container, so they are disposed
                // here.
                this.contextMenuStripHeader.Dispose();
                this.contextMenuStripRow.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
