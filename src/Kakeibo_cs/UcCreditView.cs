/*
 * Shows one credit card's statement for one billing month and lets the user stamp each entry as
 * confirmed. The left menu holds one item per card in use and one per month with that month's
 * usage total; clicking either item, the month arrows or the filter check box all end in
 * setCreditData. setCreditData builds an AccountCredit for the card, date and filter, binds it to
 * the grid, rebuilds the month items, marks the selected items, restores stamps and refreshes the
 * totals. accountCredit and currentDateTime hold the current selection for every handler, and most
 * handlers do nothing until Init or EnableSwitch has loaded a card.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Kakeibo_cs.Component;
using Kakeibo_cs.Lib;
using Kakeibo_cs.DGV;
using CommonLib;

namespace Kakeibo_cs
{
    public partial class UcCreditView : SwitchingUserControl
    {
        /// <summary>
        /// Read only for its NeedReloadCredit flag, which decides whether EnableSwitch rebuilds the
        /// view.
        /// </summary>
        private KakeiboAppli kakeibo;
        /// <summary>
        /// Replaced on every setData call; its rows in use become the card items of
        /// scrollPanelCreditList.
        /// </summary>
        private CreditList creditList;
        private DGV.Kakeibo dgv;
        /// <summary>
        /// Image column appended after the grid's own columns; handlers find stamp cells by
        /// comparing OwningColumn with this reference.
        /// </summary>
        private ColumnImage columnStamp;
        /// <summary>
        /// Null until the first setCreditData call, which is why the month, size and filter
        /// handlers return early on null.
        /// </summary>
        private AccountCredit accountCredit;

        /// <summary>
        /// Date of the month on screen; starts as today, is compared with month item dates to mark
        /// the selection, and stops forward navigation at the current month.
        /// </summary>
        private DateTime currentDateTime;

        /// <summary>
        /// Stored in the Tag of each menu label so selectCreditList can read back which card and
        /// month that item stands for.
        /// </summary>
        private struct listnode
        {
            internal CreditData Data;
            internal DateTime Date;
            internal listnode(CreditData data, DateTime dt)
            {
                Data = data;
                Date = dt;
            }
        }

        public UcCreditView(KakeiboAppli kakeibo)
        {
            this.kakeibo = kakeibo;

            InitializeComponent();

            // Both flow panels share one painter that draws their gray frame.
            fPanelCreditListFrame.Paint += new PaintEventHandler(fPanel_Paint);
            fPanelMonthList.Paint += new PaintEventHandler(fPanel_Paint);

            checkBoxNotYetConfirmOnly.CheckedChanged += new EventHandler(checkBoxNotYetConfirmOnly_CheckedChanged);

            currentDateTime = DateTime.Today;

            //dgvCreate
            dgv = new DGV.Kakeibo();
            // Fits the designer size of panelDgv (530 by 450): 5 + 520 leaves 5 pixels on the
            // right, and 55 + 364 ends at 419 under the header images.
            dgv.Location = new Point(5, 55);
            dgv.Size = new Size(520, 364);
            // Mono has already scaled the designer's controls to the font here (.NET scales them
            // later, this grid with them), so the grid takes the scale its panel got (none yet under .NET).
            dgv.Scale(new SizeF(panelDgv.Width / 530f, panelDgv.Height / 450f));
            dgv.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            // adjustColumns must follow CreateColumns, because it removes the income column and
            // appends the stamp column to that set.
            dgv.CreateColumns();
            adjustColumns();

            panelDgv.Controls.Add(dgv);

            // Runs after adjustColumns so columnStamp exists; ColumnWidthChanged is attached only
            // after these loads, so the loads run without that handler.
            ColumnWidthSetting.LoadAndSetKey(dgv.ColumnDay, KakeiboConfigKeys.CreditViewColumnDateWidth);
            ColumnWidthSetting.LoadAndSetKey(dgv.ColumnCategory, KakeiboConfigKeys.CreditViewColumnCategoryWidth);
            ColumnWidthSetting.LoadAndSetKey(dgv.ColumnContent, KakeiboConfigKeys.CreditViewColumnContentWidth);
            ColumnWidthSetting.LoadAndSetKey(dgv.ColumnExpenditure, KakeiboConfigKeys.CreditViewColumnExpenditureWidth);
            ColumnWidthSetting.LoadAndSetKey(dgv.ColumnCredit, KakeiboConfigKeys.CreditViewColumnCreditWidth);
            ColumnWidthSetting.LoadAndSetKey(dgv.ColumnMemo, KakeiboConfigKeys.CreditViewColumnMemoWidth);
            ColumnWidthSetting.LoadAndSetKey(columnStamp, KakeiboConfigKeys.CreditViewColumnConfirmWidth);

            dgv.ColumnWidthChanged += new DataGridViewColumnEventHandler(dgv.ActionColumnWidthChanged);

            dgv.CellClick += new DataGridViewCellEventHandler(dgv_CellClick);
            dgv.CellMouseEnter += new DataGridViewCellEventHandler(dgv_CellMouseEnter);
            dgv.CellMouseLeave += new DataGridViewCellEventHandler(dgv_CellMouseLeave);
            dgv.SizeChanged += new EventHandler(dgv_SizeChanged);
            // Memo edits reach the database through this handler and updateDb.
            dgv.CellValueChanged += new DataGridViewCellEventHandler(dgv_CellValueChanged);
        }

        /// <summary>
        /// タブ・コントロールが選択されたときに動作する処理
        /// </summary>
        public override void EnableSwitch()
        {
            // Nothing is rebuilt unless the application has flagged credit data as changed;
            // BeginUpdate and EndUpdate around the rebuild keep the left menu from redrawing item
            // by item.
            if (kakeibo.NeedReloadCredit)
            {
                CommonLib.Drawing.BeginUpdate(fPanelLeftMenu);
                // Both lists are emptied first because createCreditList and setCreditData only
                // append items.
                scrollPanelCreditList.ClearControls();
                this.disposeLabelInPanel(fPanelMonthList);
                setData();
                CommonLib.Drawing.EndUpdate(fPanelLeftMenu);
            }
        }

        /// <summary>
        /// 移動する寸前に動作する処理
        /// </summary>
        public override void SaveWhenLeave()
        {
            // Commits a memo still being edited, so its CellValueChanged reaches updateDb before
            // the view is left.
            this.updateDbForce();
        }

        /// <summary>
        /// 指定したパネル表示されているラベルを破棄する
        /// </summary>
        /// <param name="panel">ラベルが表示されているパネル</param>
        private void disposeLabelInPanel(Panel panel)
        {
            // i grows only when nothing is removed, since a removal shifts the next control down
            // to index i; with items at 1 and 2 behind a header at 0, the loop removes index 1
            // twice and ends.
            for (int i = 0; i < panel.Controls.Count; )
            {
                Control control = panel.Controls[i];
                if (control is PanelCreditViewListItem)
                {
                    panel.Controls.Remove(control);
                    control.Dispose();
                }
                else
                    i++;
            }
        }

        /// <summary>
        /// 外部から呼べる初期化
        /// </summary>
        public void Init()
        {
            setData();
        }

        /// <summary>
        /// 表示するカード情報を取得する
        /// </summary>
        private void setData()
        {
            // On an empty list the method returns after this, leaving the grid and accountCredit
            // as they were.
            creditList = new CreditList(CreditList.ConstractType.AllOne);

            this.createCreditList();

            if (creditList.Rows.Count == 0)
                return;

            // Opens the first card row at the month already on screen, today on the first load.
            setCreditData(creditList.Rows[0], currentDateTime);

            //まずはサマリから
            dgv.Select();
        }

        /// <summary>
        /// ｋｄｇｖのカラムを作成する
        /// </summary>
        private void createColumns()
        {
            dgv.CreateColumnDay();
            dgv.CreateColumnCategory();
            dgv.CreateColumnContent();
            dgv.CreateColumnExpenditure();
            dgv.CreateColumnCredit();
            dgv.CreateColumnMemo();
            dgv.Columns.AddRange(
                dgv.ColumnDay, dgv.ColumnCategory, dgv.ColumnContent,
                dgv.ColumnExpenditure, dgv.ColumnCredit, dgv.ColumnMemo);

            dgv.AutoGenerateColumns = false;

            dgv.ColumnDay.DataPropertyName = "Day";
            dgv.ColumnCategory.DataPropertyName = "Category";
            dgv.ColumnContent.DataPropertyName = "Content";
            dgv.ColumnExpenditure.DataPropertyName = "Expenditure";
            dgv.ColumnCredit.DataPropertyName = "Credit";
            dgv.ColumnMemo.DataPropertyName = "Memo";
        }

        /// <summary>
        /// カラムの値を明細表示用に調整する
        /// 列削除、型変更、サイズ変更等自由に
        /// </summary>
        private void adjustColumns()
        {
            // The statement has no income column; the five columns set read-only leave the memo as
            // the only editable column.
            dgv.Columns.Remove(dgv.ColumnIncome);

            dgv.ColumnDay.ReadOnly = true;
            dgv.ColumnCategory.ReadOnly = true;
            dgv.ColumnContent.ReadOnly = true;
            dgv.ColumnExpenditure.ReadOnly = true;
            dgv.ColumnCredit.ReadOnly = true;

            dgv.ColumnMemo.Width = 117;

            dgv.ColumnDay.IsPaintFocus = false;
            dgv.ColumnCategory.IsPaintFocus = false;
            dgv.ColumnContent.IsPaintFocus = false;
            dgv.ColumnExpenditure.IsPaintFocus = false;
            dgv.ColumnCredit.IsPaintFocus = false;

            dgv.ColumnExpenditure.ValueTabStopFalse = "";

            // Called last so the stamp column ends up as the rightmost column.
            createColumnStamp();
        }

        /// <summary>
        /// ColumnStampを作る
        /// </summary>
        private void createColumnStamp()
        {
            // Starts from the blank space image, so a stamp cell looks empty until setConfirmStamp
            // or a hover changes it.
            columnStamp = new ColumnImage();

            columnStamp.HeaderText = "確認";
            columnStamp.Width = 50;
            columnStamp.Name = "Confirm";
            columnStamp.Image = Properties.Resources.space;

            dgv.Columns.Add(columnStamp);
            columnStamp.IsPaintFocus = false;
        }

        /// <summary>
        /// カードのリスト作成
        /// </summary>
        private void createCreditList()
        {
            // Each card label is tagged with currentDateTime as it is when the list is built, so
            // clicking a card shows that month.
            foreach (var row in creditList.Rows)
                if (row.Use)
                    createLabel(scrollPanelCreditList, row.Name, row, currentDateTime);
        }

        /// <summary>
        /// クレジットカードを選択していることを印を付けて表示
        /// </summary>
        private void selectCreditList()
        {
            // The first child of every item panel is the label createLabel put there; cards are
            // matched by comparing CreditData with ==, and months by exact DateTime equality with
            // currentDateTime.
            foreach (Control control in scrollPanelCreditList.Controls)
                if (control is PanelCreditViewListItem)
                {
                    var creditLabel = (Label)control.Controls[0];

                    if (accountCredit.Data == ((listnode)creditLabel.Tag).Data)
                        control.BackgroundImage = Properties.Resources.SelectMark;
                    else
                        control.BackgroundImage = null;
                }

            //月の選択
            foreach (Control control in fPanelMonthList.Controls)
            {
                // Only panels whose first child is a Label are treated as month items; in
                // panelMonthListHead that first child is clickImageNextMonth.
                if (control.Controls[0] is Label)
                {
                    var monthLabel = (Label)control.Controls[0];

                    if (currentDateTime == ((listnode)monthLabel.Tag).Date)
                        control.BackgroundImage = Properties.Resources.SelectMark;
                    else
                        control.BackgroundImage = null;
                }
            }
        }

        /// <summary>
        /// クレジットカードのラベルを作成する
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="data">サーバの行データ</param>
        private void createLabel(Panel fpanel, string str, CreditData data, DateTime dt)
        {
            // Each entry is a label inside its own item panel, so the selection mark can be drawn
            // as the panel background behind the label.
            var label = new ClickLabel();

            label.Text = str;
            label.TextAlign = ContentAlignment.MiddleLeft;
            label.Tag = new listnode(data, dt);

            // The lambda captures data and dt, so each item reloads exactly its own card and
            // month.
            label.Click += (s, e) =>
            {
                setCreditData(data, dt);
            };

            label.Margin = new Padding(0);
            label.AutoSize = true;
            // AutoSize lets the label grow with its text, but never wider than the inside of
            // fpanel nor taller than 15 pixels.
            label.MaximumSize = new Size(fpanel.Width - fpanel.Padding.Left - fpanel.Padding.Right, 15);
            label.Location = new Point(12, 0);

            Panel panel = new PanelCreditViewListItem();
            panel.BackgroundImageLayout = ImageLayout.None;
            panel.Size = new Size(fpanel.Width - panel.Margin.Left - panel.Margin.Right, Control.DefaultFont.Height);
            panel.Controls.Add(label);

            // A FlowLayoutPanel lays the item out itself; a ScrollPanel is filled through its own
            // Add method.
            if (fpanel is FlowLayoutPanel)
            {
                fpanel.Controls.Add(panel);
            }
            else if (fpanel is ScrollPanel)
            {
                ((ScrollPanel)fpanel).Add(panel);
            }
        }

        /// <summary>
        /// カードの情報を表示する、年、月切り替え等
        /// </summary>
        /// <param name="data">カードの設定情報を格納する行</param>
        /// <param name="datetime">指定する年月日</param>
        private void setCreditData(CreditData data, DateTime datetime)
        {
            // The filter flag is read from the check box on every call, so month and card changes
            // keep the current filter.
            AccountCredit.ConstractFlag flag = AccountCredit.ConstractFlag.None;
            if (checkBoxNotYetConfirmOnly.Checked)
                flag |= AccountCredit.ConstractFlag.NotYetConfirmOnly;

            //クレジット口座オブジェクトの作成
            accountCredit = new AccountCredit(data, datetime, flag);

            //明細をlistして表示する
            dgv.DataSource = accountCredit;
            // Also run from dgv_SizeChanged with the new FillLines whenever the grid is resized.
            accountCredit.FillSpaceRow(dgv.FillLines);

            dgv.ColumnDay.Date = datetime;

            //Labelへのセット
            labelCardName.Text = accountCredit.Data.Name;

            // Set before the month items are rebuilt and marked, since selectCreditList compares
            // against this field.
            this.currentDateTime = datetime;

            // Start is shown with its year and End only as month and day, for example
            // ...年3月5日～4月4日利用.
            labelBetween.Text = accountCredit.Start.ToString("yyyy年M月d日") + "～" + accountCredit.End.ToString("M月d日") + "利用";
            if (EnumLib.HasFlag(flag, AccountCredit.ConstractFlag.NotYetConfirmOnly))
                labelBetween.Text += "　 未確認のみ";

            //月にどれだけ使ったか表示
            for (int i = fPanelMonthList.Controls.Count - 1; i > 0; i--)
                fPanelMonthList.Controls[i].Dispose();

            // The loop above stops at index 0, so panelMonthListHead with the month buttons stays.
            // Every other month item is disposed, which also takes it out of the panel, and
            // replaced on each call.
            var monthlyUsages = accountCredit.ListMonthSum();
            // Mono sizes this AutoSize panel, which starts a new row of fPanelLeftMenu, without
            // that row's width, so it never wraps: its own width is given as its limit.
            fPanelMonthList.MaximumSize = new Size(fPanelMonthList.Width, 0);

            // A month summed to 12345 becomes the year and month, a full-width space and 12,345円;
            // each item carries the same card data and its own month date.
            foreach (var monthlyUsage in monthlyUsages)
            {
                var str = monthlyUsage.Date.ToString("yyyy年M月") + "　" + monthlyUsage.Sum.ToString("#,0円");
                createLabel(fPanelMonthList, str, data, monthlyUsage.Date);
            }

            // Must come after the month items are rebuilt, or the new items would get no selection
            // mark.
            this.selectCreditList();

            // Stamp cells start with the column's blank image, so only confirmed rows need their
            // stamp set here.
            foreach (DataGridViewRow row in dgv.Rows)
            {
                AccountRow accountRow = (AccountRow)row.DataBoundItem;

                //確認チェックボックスに印をつける
                if (accountRow.CreditConfirm == AccountRow.CreditConfirmType.Confirmed)
                    setConfirmStamp(row.Index);

                //スタンプ列以外のTabStopをFalseにする
                foreach (DataGridViewCell cell in row.Cells)
                    if (cell.OwningColumn != this.columnStamp)
                        ((IDGVCellKakeibo)cell).TabStop = false;
            }

            // Runs last so the totals and the large stamp reflect the bound rows.
            showSum();
        }

        /// <summary>
        /// 指定した行に確認スタンプを表示する
        /// </summary>
        private void setConfirmStamp(int rowIndex)
        {
            // Changes only the row object and the cell image; dgv_CellClick calls SetCreditConfirm
            // as well when the user toggles a stamp.
            AccountRow row = dgv.GetData(rowIndex);
            row.CreditConfirm = AccountRow.CreditConfirmType.Confirmed;
            dgv[columnStamp.DisplayIndex, rowIndex].Value = Properties.Resources.StampS;
        }

        /// <summary>
        /// 指定した行に非確認スタンプを表示する
        /// </summary>
        private void setNotConfirmStamp(int rowIndex)
        {
            AccountRow row = dgv.GetData(rowIndex);
            row.CreditConfirm = AccountRow.CreditConfirmType.NotYetConfirm;
            dgv[columnStamp.DisplayIndex, rowIndex].Value = Properties.Resources.space;
        }

        /// <summary>
        /// sumを表示する
        /// </summary>
        private void showSum()
        {
            // SumTotal has to run first, because the three totals below are read straight from
            // accountCredit.
            accountCredit.SumTotal();

            labelTotal.Text = accountCredit.Total.ToString("#,0");
            labelNotYetConfirmTotal.Text = accountCredit.NotYetConfirmTotal.ToString("#,0");
            labelConfirmTotal.Text = accountCredit.ConfirmTotal.ToString("#,0");

            //確認、未確認物件の金額表示
            //v0.4.9 スタンプ画像を2種方用意
            if (accountCredit.NotYetConfirmTotal == 0)
            {
                // With nothing left unconfirmed the large stamp shows: StampL when some amount is
                // confirmed, StampLLight when both totals are 0, as in a month with no entries.
                borderPanelMonthStamp.BackgroundImage =
                    accountCredit.ConfirmTotal > 0 ?
                    Properties.Resources.StampL :
                    Properties.Resources.StampLLight;
                borderPanelMonthStamp.Invalidate();
            }
            else
                borderPanelMonthStamp.BackgroundImage = null;
        }

        /// <summary>
        /// Dbを更新
        /// </summary>
        private void updateDb(DataGridViewCellEventArgs e)
        {
            //Memoのときしか更新はない
            if (e.ColumnIndex == dgv.ColumnMemo.Index)
            {
                //明細をDBに反映する
                AccountRow row = dgv.GetData(e.RowIndex);
                row.RefrectData();
            }
        }

        /// <summary>
        /// Does nothing unless the current cell holds an uncommitted edit; committing it raises
        /// CellValueChanged, which runs updateDb.
        /// </summary>
        private void updateDbForce()
        {
            //Memoのときしか更新はない
            if (dgv.IsCurrentCellDirty)
                dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// セルをクリックしたとき
        /// </summary>
        private void dgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            //行ヘッダクリックのみ
            if (e.RowIndex < 0)
                return;

            // Negative row indexes belong to the column header and are filtered out above.
            var cell = dgv[e.ColumnIndex, e.RowIndex];

            //選択した列がStampならOnOff反転
            if (cell.OwningColumn == this.columnStamp)
            {
                AccountRow accountRow = dgv.GetData(e.RowIndex);

                //とりあえずデータは未登録の場合だけキャンセル
                if (!accountRow.IsRegisterd)
                    return;

                // Toggles the state, updating the cell through the stamp helpers and the row
                // through SetCreditConfirm; rows that are not registered are left untouched.
                if (accountRow.CreditConfirm == AccountRow.CreditConfirmType.NotYetConfirm)
                {
                    setConfirmStamp(e.RowIndex);
                    accountRow.SetCreditConfirm(AccountRow.CreditConfirmType.Confirmed);
                }
                else
                {
                    setNotConfirmStamp(e.RowIndex);
                    accountRow.SetCreditConfirm(AccountRow.CreditConfirmType.NotYetConfirm);
                }

                // Confirming or unconfirming moves the amount between the two subtotals, so the
                // totals and the large stamp are redrawn.
                showSum();
            }
        }

        /// <summary>
        /// 杉つけの、カーソルを合わせた時に照ら真る機能を集約している
        /// </summary>
        /// <param name="e"></param>
        /// <param name="stampImage">未確認の行に表示する画像</param>
        private void cellMouseOver(DataGridViewCellEventArgs e, Image stampImage)
        {
            // Header cells are skipped; only stamp cells of unconfirmed rows swap images, so a
            // confirmed StampS is never replaced on hover.
            if (e.RowIndex < 0)
                return;

            var cell = dgv[e.ColumnIndex, e.RowIndex];

            //選択した列がStampなら
            if (cell.OwningColumn == this.columnStamp)
            {
                AccountRow accountRow = dgv.GetData(e.RowIndex);

                if (accountRow.CreditConfirm == AccountRow.CreditConfirmType.NotYetConfirm)
                {
                    cell.Value = stampImage;
                }
            }
        }

        //ペインテイングイベント　枠に灰色の線を入れる
        private void fPanel_Paint(object sender, PaintEventArgs e)
        {
            // The left and right edges are drawn only when the clip rectangle touches them, and
            // the side lines start at y = 2; the bottom line is drawn on every paint.
            using (Pen dark = new Pen(Color.LightGray))
            {
                FlowLayoutPanel panel = (FlowLayoutPanel)sender;

                Rectangle r = e.ClipRectangle;

                if (r.Left == 0)
                    e.Graphics.DrawLine(dark, 0, 2, 0, r.Bottom);
                if (r.Right == panel.Width)
                    e.Graphics.DrawLine(dark, panel.Width - 1, 2, panel.Width - 1, r.Bottom - 1);

                e.Graphics.DrawLine(dark, 0, panel.Height - 1, panel.Width - 1, panel.Height - 1);
            }
        }

        /// <summary>
        /// 前月ボタンを押したとき
        /// </summary>
        private void clickImagePrevMonth_Click(object sender, EventArgs e)
        {
            // Does nothing until a card has been loaded.
            if (accountCredit == null)
                return;

            // AddMonths keeps the day where it can and clamps it otherwise, so the 31st moving
            // into a 30-day month becomes the 30th.
            setCreditData(accountCredit.Data, currentDateTime.AddMonths(-1));
        }

        /// <summary>
        /// 翌月ボタンを押したとき
        /// </summary>
        private void clickImageNextMonth_Click(object sender, EventArgs e)
        {
            if (accountCredit == null)
                return;

            // Year and month are compared as yyyyMM strings, so the view never moves past the
            // current month whatever the day.
            if (currentDateTime.ToString("yyyyMM") == DateTime.Today.ToString("yyyyMM"))
                return;

            setCreditData(accountCredit.Data, currentDateTime.AddMonths(1));
        }

        /// <summary>
        /// サイズ変更時
        /// </summary>
        private void dgv_SizeChanged(object sender, EventArgs e)
        {
            // Rows are refilled for the new height only once a statement is bound.
            if (accountCredit != null)
                accountCredit.FillSpaceRow(dgv.FillLines);
        }

        /// <summary>
        /// 未確認だけともと書く
        /// </summary>
        private void checkBoxNotYetConfirmOnly_CheckedChanged(object sender, EventArgs e)
        {
            // Reloads the same card and month so the new filter takes effect at once.
            if (accountCredit == null)
                return;

            setCreditData(accountCredit.Data, currentDateTime);
        }

        /// <summary>
        /// セルの値が変更されたとき
        /// </summary>
        private void dgv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Every committed cell change passes through here; updateDb keeps only memo changes.
            updateDb(e);
        }

        /// <summary>
        /// スタンプ列にカーソルが入ったとき
        /// </summary>
        private void dgv_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Unconfirmed stamp cells preview the light stamp while the pointer is over them.
            cellMouseOver(e, Properties.Resources.StampSLight);
        }

        /// <summary>
        /// スタンプ列からカーソルが出たとき
        /// </summary>
        private void dgv_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Leaving restores the blank image, again only for unconfirmed rows.
            cellMouseOver(e, Properties.Resources.space);
        }
    }
}
