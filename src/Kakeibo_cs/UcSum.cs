/*
 * A user control that shows monthly totals in a grid, with one row per category plus total and
 * profit rows, and a line chart of the rows whose graph button is on. setData builds a MonthSum
 * for the window ending at a given month and loads the saved graph setting, then rebuilds the
 * chart and binds the grid; the month and year buttons move that window through addMonth. The
 * string from getRowKey links a grid row, a chart series name, a chart-table column and an entry
 * in the saved setting. Init must run after construction, because it creates the grid and chart
 * before the first setData. setSize divides the panel between grid and chart whenever the panel
 * resizes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using CommonLib;
using Kakeibo_cs.Lib;

namespace Kakeibo_cs {
    public class UcSum : Component.SwitchingUserControl {
        private KakeiboAppli kakeibo;

        /// <summary>
        /// Pixel gap between the bottom of the grid and the top of the chart panel, used by
        /// setSize.
        /// </summary>
        private int dgvGraphSpace = 5;
        /// <summary>
        /// Month column name to grid column, rebuilt on every setDgvData call.
        /// </summary>
        private Dictionary<string, DataGridViewColumn> dgvColumns = new Dictionary<string, DataGridViewColumn>();
        /// <summary>
        /// Table from MonthSum; each row is a category or total row, and its columns are Category,
        /// RowType and one column per month.
        /// </summary>
        private DataTable sumDataTable;
        /// <summary>
        /// Transposed copy of sumDataTable for the chart, holding one row per month and one int
        /// column per row key.
        /// </summary>
        private DataTable graphData;
        /// <summary>
        /// Placeholder series named "" and bound to the never-filled "dummy" column, drawn in the
        /// chart background colour.
        /// </summary>
        private Series dummySeries;

        private MonthSum months;

        private DGV.Design dgvMonths;
        DGV.ColumnImage dgvColumnGraphButton;

        /// <summary>
        /// Row keys whose graph button is on; it is read by setGraphData and setDgvData and written
        /// on every graph-button click.
        /// </summary>
        GraphSeriesSetting graphSeriesSetting;

        private Chart chartSum;
        private IContainer components;
        private Component.RoundBorderPanel borderPanelChart;
        private Component.HeadingLabel headingLabelDate;
        private Component.KakeiboClickImage clickImagePrevYear;
        private Component.KakeiboClickImage clickImagePrevMonth;
        private Component.KakeiboClickImage clickImageNextMonth;
        private Component.KakeiboClickImage clickImageNextYear;
        private Panel panelRight;

        // Mono's Chart is a shell that draws nothing: BeginInit, EndInit, DataBind and its
        // collections' Add and IndexOf throw, so under Mono the chart is left out.
        private static readonly bool isMono = Type.GetType("Mono.Runtime") != null;

        #region 初期化・設定
        public UcSum(KakeiboAppli kakeibo) {
            this.InitializeComponent();
            this.kakeibo = kakeibo;
        }

        /// <summary>
        /// createDgv and graphInit must run first, because setData fills the grid and chart they
        /// create.
        /// </summary>
        public void Init() {
            this.createDgv();
            this.graphInit();

            this.BeginUpdate();
            DateTime date;
            Account account = new Account();
            DateTime oldestDate = CommonLib.Date.BeginningOfMonth(account.GetOldestDate());
            DateTime newestDate = CommonLib.Date.BeginningOfMonth(kakeibo.Date);
            // Both dates are month starts. If the oldest data month is after the current month,
            // the window ends five months past the current month.
            if (oldestDate > newestDate) {
                date = newestDate.AddMonths(5);
            } else if (oldestDate > newestDate.AddMonths(-6)) {
                date = oldestDate.AddMonths(5);
            } else {
                date = newestDate;
            }
            setData(date);
            this.EndUpdate();
        }

        /// <summary>
        /// Builds the grid in code: six month text columns followed by the graph-button image
        /// column, which is therefore the last column.
        /// </summary>
        private void createDgv() {
            this.SuspendLayout();

            // データグリッド
            this.dgvMonths = new DGV.Design();
            this.dgvMonths.Name = "dgvMonths";
            this.dgvMonths.MultiSelect = false;
            this.dgvMonths.AutoGenerateColumns = false;
            this.dgvMonths.ReadOnly = true;
            this.dgvMonths.TabIndex = 0;
            this.dgvMonths.Location = new Point(0, 20);
            this.dgvMonths.Size = new Size(716, 224);
            this.panelRight.Controls.Add(this.dgvMonths);
            this.dgvMonths.Columns.Clear();
            for (int i = 0; i < 6; i++) {
                DataGridViewColumn column = new DataGridViewColumn();
                column.CellTemplate = new DataGridViewTextBoxCell();
                column.Width = 89;
                this.dgvMonths.Columns.Add(column);
            }

            this.dgvColumnGraphButton = new DGV.ColumnImage();
            this.dgvColumnGraphButton.HeaderText = "グラフ";
            this.dgvColumnGraphButton.Name = "seriesSwitch";
            this.dgvColumnGraphButton.Width = 61;
            this.dgvColumnGraphButton.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // The image actually shown in each cell is picked per cell in dgvMonths_CellFormatting
            // from the cell's bool value.
            this.dgvColumnGraphButton.Image = Properties.Resources.GraphOff;
            this.dgvColumnGraphButton.IsPaintFocus = false;

            DataGridViewCellStyle imageStyle = new DataGridViewCellStyle();
            imageStyle.BackColor = Color.FromArgb(240, 240, 240);
            imageStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgvColumnGraphButton.DefaultCellStyle = imageStyle;

            this.dgvMonths.Columns.Add(this.dgvColumnGraphButton);

            this.dgvMonths.CellClick += this.dgvMonths_CellClick;
            this.dgvMonths.CellFormatting += this.dgvMonths_CellFormatting;
            this.dgvMonths.CellMouseEnter += this.dgvMonths_CellMouseEnter;
            this.dgvMonths.CellMouseLeave += this.dgvMonths_CellMouseLeave;

            DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
            rowHeaderStyle.WrapMode = DataGridViewTriState.False;
            rowHeaderStyle.SelectionForeColor = SystemColors.ControlText;
            this.dgvMonths.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.dgvMonths.RowHeadersVisible = true;
            this.dgvMonths.RowHeadersWidth = 102;
            this.dgvMonths.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;

            DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
            columnHeaderStyle.WrapMode = DataGridViewTriState.False;
            columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            columnHeaderStyle.BackColor = Color.FromArgb(255, 231, 149);
            this.dgvMonths.ColumnHeadersDefaultCellStyle = columnHeaderStyle;

            DataGridViewCellStyle style = new DataGridViewCellStyle();
            style.Alignment = DataGridViewContentAlignment.MiddleRight;
            style.BackColor = Color.FromArgb(250, 250, 250);
            // Whole numbers with thousands separators, so a value of 12345 shows as 12,345.
            style.Format = "#,0";
            style.WrapMode = DataGridViewTriState.False;
            style.SelectionForeColor = SystemColors.ControlText;
            // For Mono, whose DefaultCellStyle does not fill an unset font and fore colour from the
            // grid as .NET does.
            style.Font = this.dgvMonths.Font;
            style.ForeColor = this.dgvMonths.ForeColor;
            this.dgvMonths.DefaultCellStyle = style;

            // The grid and chart are laid out again by setSize on load and on every resize of the
            // right panel.
            this.panelRight.SizeChanged += this.panelRight_SizeChanged;
            this.Load += this.UcSum_Load;

            this.ResumeLayout(false);
        }

        /// <summary>
        /// Rebuilds the same window only when categories need reloading, so its newest month stays
        /// where it was.
        /// </summary>
        public override void EnableSwitch() {
            if (kakeibo.NeedReloadCategory) {
                this.setData(this.months.NewestDateTime);
            }
        }

        /// <summary>
        /// The setting object is created before setGraphData and setDgvData because both read its
        /// key list. SaveIfDirty writes it back straight away if it is dirty after loading for the
        /// new category set.
        /// </summary>
        private void setData(DateTime newestDate) {
            this.months = new MonthSum(newestDate);

            sumDataTable = this.months.DataTable;
            this.graphSeriesSetting = new GraphSeriesSetting(this.months.Category);
            this.graphSeriesSetting.SaveIfDirty();

            this.setGraphData();
            this.setDgvData();

            this.dgvMonths.Select(); // ボタンだけ選ばれていると、見た目が分かりにくくなるので。


            // The row count may have changed, so the size handler is called by hand to refit grid
            // and chart heights.
            this.panelRight_SizeChanged(this.panelRight, new EventArgs());
        }

        private void addMonth(int plusMonth) {
            // Moves the window relative to its current newest month; the grid and chart are
            // rebuilt from scratch.
            DateTime addedDate = this.months.NewestDateTime.AddMonths(plusMonth);
            this.setData(addedDate);
        }
        #endregion 初期化・設定

        #region データグリッド
        private void setDgvData() {
            this.dgvColumns.Clear();
            // The grid column at the same index as each month column of sumDataTable receives that
            // month's header and binding.
            for (int i = 0; i < this.sumDataTable.Columns.Count; i++) {
                DataColumn column = this.sumDataTable.Columns[i];
                if (column.ColumnName != "Category" && column.ColumnName != "RowType") {
                    DataGridViewColumn dgvColumn = this.dgvMonths.Columns[i];
                    string columnName = column.ColumnName;
                    // The first four characters of a column name are the year and the rest the
                    // month, with leading zeros trimmed, so a month part of "03" is shown as "3月".
                    dgvColumn.HeaderText = columnName.Substring(0, 4) + "年" + columnName.Substring(4).TrimStart('0') + "月";
                    dgvColumn.DataPropertyName = column.ColumnName;
                    this.dgvColumns.Add(column.ColumnName, dgvColumn);
                }
            }

            // AutoGenerateColumns is off, so only columns whose DataPropertyName was set above
            // show bound data.
            this.dgvMonths.DataSource = this.sumDataTable;

            this.setHeadingLabel(months.OldestDateTime, months.NewestDateTime);

            var checkedRow =this.graphSeriesSetting.GetList();
            // 行ごとの設定
            for (int row = 0; row < this.dgvMonths.Rows.Count; row++) {
                DataRow dataRow = this.sumDataTable.Rows[row];
                if ((MonthSum.RowType)this.sumDataTable.Rows[row]["RowType"] == MonthSum.RowType.Category) {
                    CategoryData category = (CategoryData)dataRow["Category"];
                    switch (category.InEx) {
                        case CategoryInEx.Expenditure:
                            this.dgvMonths.Rows[row].HeaderCell.Style.BackColor = Color.FromArgb(255, 230, 230);
                            break;
                        case CategoryInEx.Income:
                            this.dgvMonths.Rows[row].HeaderCell.Style.BackColor = Color.FromArgb(230, 255, 230);
                            break;
                    }

                } else {
                    // Non-category rows (expenditure, income and profit totals) get a yellow
                    // background across the whole row.
                    DataGridViewCellStyle totalCellStyle = new DataGridViewCellStyle();
                    totalCellStyle.BackColor = Color.FromArgb(255, 247, 190);
                    this.dgvMonths.Rows[row].DefaultCellStyle = totalCellStyle;
                    this.dgvMonths.Rows[row].HeaderCell.Style.BackColor = Color.FromArgb(255, 247, 190);
                }
                var headerText = this.getHeaderText(dataRow);
                this.dgvMonths.Rows[row].HeaderCell.Value = headerText;

                // グラフ出力するデータの設定
                string key = this.getRowKey(dataRow);
                // The graph cell stores a bool that is read by CellFormatting to pick an image and
                // by CellClick to toggle the series.
                if (checkedRow.Contains(key)) {
                    this.dgvMonths[this.dgvColumnGraphButton.DisplayIndex, row].Value = true;
                } else {
                    this.dgvMonths[this.dgvColumnGraphButton.DisplayIndex, row].Value = false;
                }
                this.dgvMonths[this.dgvColumnGraphButton.DisplayIndex, row].Style = this.dgvColumnGraphButton.DefaultCellStyle;
            }
        }

        /// <summary>
        /// Draws the first month, a separator image, then the last month of the window into the
        /// heading label.
        /// </summary>
        private void setHeadingLabel(DateTime dateTimeStart, DateTime dateTimeEnd) {
            this.headingLabelDate.DrawInit();
            this.headingLabelDate.DrawYm(dateTimeStart);
            this.headingLabelDate.DrawImage(Properties.Resources.HeadingLabelDate, new Rectangle(146, 0, 15, 16));
            this.headingLabelDate.DrawYm(dateTimeEnd);
            this.headingLabelDate.DrawFinish();
        }

        /// <summary>
        /// Category rows show the category name, total rows a fixed label, and any other row type
        /// an empty string.
        /// </summary>
        private string getHeaderText(DataRow row) {
            switch ((MonthSum.RowType)row["RowType"]) {
                case MonthSum.RowType.Category:
                    CategoryData category = (CategoryData)row["Category"];
                    return category.Name;
                case MonthSum.RowType.ExpenditureSum:
                    return "支出合計";
                case MonthSum.RowType.IncomeSum:
                    return "収入合計";
                case MonthSum.RowType.Profit:
                    return "収支";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Category rows return the category Id as a string and total rows return the enum name,
        /// such as "Profit". These keys must not clash, because they become column names in
        /// convertGraphData and series names in the chart.
        /// </summary>
        private string getRowKey(DataRow row) {
            if ((MonthSum.RowType)row["RowType"] == MonthSum.RowType.Category) {
                return ((CategoryData)row["Category"]).Id.ToString();
            } else {
                return ((MonthSum.RowType)row["RowType"]).ToString();
            }
        }
        #endregion データグリッド

        #region グラフ
        /// <summary>
        /// The Chart object is created before the early return, so setGraphData still has an object
        /// to assign DataSource to and clear.
        /// </summary>
        private void graphInit() {
            this.chartSum = new Chart();
            if (isMono) return; // For Mono (see isMono).

            ChartArea chartArea = new ChartArea();
            ((System.ComponentModel.ISupportInitialize)(this.chartSum)).BeginInit();
            this.chartSum.BackColor = Color.FromArgb(244, 235, 196);
            chartArea.Name = "ChartArea1";
            this.chartSum.ChartAreas.Add(chartArea);
            this.chartSum.Location = new Point(1, 1);
            this.chartSum.Margin = new Padding(0);
            this.chartSum.Name = "chart1";
            this.chartSum.Size = new Size(714, 201);
            this.chartSum.TabIndex = 3;
            this.chartSum.Text = "chart1";
            this.chartSum.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.borderPanelChart.Controls.Add(this.chartSum);

            ((System.ComponentModel.ISupportInitialize)(this.chartSum)).EndInit();

            ChartArea area = this.chartSum.ChartAreas[0];
            area.AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dash;
            area.AxisY.MajorGrid.LineColor = Color.FromArgb(200, 200, 200);
            area.AxisX.MajorGrid.Enabled = false;
            // Positions are percentages of the chart. The plot area takes 90% of the width, and
            // the legend sits from 86% to 100% on the right.
            area.Position = new ElementPosition(0, 2, 90, 100);
            area.InnerPlotPosition = new ElementPosition(10, 3, 90, 83);

            if(chartSum.Legends.Count == 0) {
                Legend legend = new Legend("Legend1");
                legend.BackColor = chartSum.BackColor;
                legend.Position = new ElementPosition(86, 0, 14, 100);
                this.chartSum.Legends.Add(legend);
            }

            this.dummyGraph();
        }

        /// <summary>
        /// Rebuilding the series from scratch keeps the chart in step with the saved setting after
        /// the window moves.
        /// </summary>
        private void setGraphData() {
            this.graphData = this.convertGraphData();	// グラフ用データテーブル
            this.chartSum.DataSource = this.graphData;
            // Every series is rebuilt from the saved setting each time the window moves; the
            // placeholder goes with them and is added back first.
            this.chartSum.Series.Clear();
            this.dummyGraph();

            var checkedRow =this.graphSeriesSetting.GetList();
            foreach (DataRow row in this.sumDataTable.Rows) {
                if (checkedRow.Contains(getRowKey(row))) {
                    this.addSeries(row);
                }
            }

            // Still needed when no row is checked, because addSeries is the only other place the
            // axis maximum is set.
            this.setGraphMaximam();
        }

        private void addSeries(DataRow row) {
            if (isMono) return; // For Mono (see isMono).
            string rowKey = this.getRowKey(row);
            // A series with this key already exists, so nothing is added and no second bind
            // happens.
            if(this.chartSum.Series.IndexOf(rowKey)>=0) {
                return;
            }
            Series series = chartSum.Series.Add(rowKey);
            series.XValueMember = "dateYm";
            series.YValueMembers = rowKey;
            series.ChartType = SeriesChartType.Line;
            series.LegendText = this.getHeaderText(row);
            series.IsValueShownAsLabel = true;
            series.LabelFormat = "#,0";
            series.IsVisibleInLegend = true;
            series.BorderWidth = 2;
            // Months without a value are plotted at zero, so each line stays continuous across the
            // window.
            series.EmptyPointStyle.CustomProperties = "EmptyPointValue = Zero";
            series.EmptyPointStyle.Color = series.Color;
            series.EmptyPointStyle.BorderWidth = 2;
            series.MarkerStyle = MarkerStyle.Circle;
            series.MarkerSize = 6;
            // Once a real series exists, the placeholder's blank legend entry is hidden.
            this.dummySeries.IsVisibleInLegend = false;
            // DataBind reloads every series from graphData, so a newly added series gets its
            // points here.
            this.chartSum.DataBind();
            this.setGraphMaximam();
        }

        private void removeGraphSeries(DataRow row) {
            string rowKey = this.getRowKey(row);
            this.removeGraphSeries(rowKey);
        }

        /// <summary>
        /// When only the placeholder remains (Count is 1), its blank legend entry is shown again so
        /// the legend still has an entry.
        /// </summary>
        private void removeGraphSeries(string name) {
            if (isMono) return; // For Mono (see isMono).
            int index = this.chartSum.Series.IndexOf(name);
            if (index >= 0) {
                this.SuspendLayout();
                this.chartSum.Series.RemoveAt(index);
                if (this.chartSum.Series.Count == 1) {
                    this.dummySeries.IsVisibleInLegend = true;
                }
                this.ResumeLayout(false);
            }
            this.setGraphMaximam();
        }

        /// <summary>
        /// The IndexOf check keeps at most one placeholder. Its " " legend text and background
        /// colour make it effectively invisible.
        /// </summary>
        private void dummyGraph() {
            if (isMono) return; // For Mono (see isMono).
            if (this.chartSum.Series.IndexOf("") == -1) {
                this.dummySeries = this.chartSum.Series.Add("");
                this.dummySeries.XValueMember = "dateYm";
                this.dummySeries.YValueMembers = "dummy";
                this.dummySeries.Color = this.chartSum.BackColor;
                this.dummySeries.IsVisibleInLegend = true;
                this.dummySeries.LegendText = " ";
                this.chartSum.DataBind();
            }
        }

        /// <summary>
        /// Transposes sumDataTable. If the rows have keys "3" and "ExpenditureSum", the result has
        /// columns "3", "ExpenditureSum", "dummy" and "dateYm", plus one row per month whose dateYm
        /// has the form year/month. A repeated row key would make Columns.Add throw
        /// DuplicateNameException.
        /// </summary>
        private DataTable convertGraphData() {
            DataTable table = new DataTable();
            foreach (DataRow dgvRow in this.sumDataTable.Rows) {
                var column = new DataColumn(this.getRowKey(dgvRow), typeof(int));
                table.Columns.Add(column);
            }
            table.Columns.Add("dummy");
            table.Columns.Add("dateYm");
            foreach (DataColumn dgvColumn in this.sumDataTable.Columns) {
                // グラフ用データテーブルの行を追加
                if (dgvColumn.ColumnName != "Category" && dgvColumn.ColumnName != "RowType") {
                    DataRow graphRow = table.Rows.Add();
                    graphRow["dateYm"] = dgvColumn.ColumnName.Substring(0, 4) + "/" + dgvColumn.ColumnName.Substring(4).TrimStart('0');

                    // カテゴリ別金額を格納
                    foreach (DataRow dgvRow in this.sumDataTable.Rows) {
                        // A month value is copied to the graph column named by its row's key, so
                        // that column holds one series' points across the months.
                        graphRow[this.getRowKey(dgvRow)] = dgvRow[dgvColumn];
                    }
                }
            }
            return table;
        }

        /// <summary>
        /// Rounds the largest plotted value up to the next leading digit: 3450 gives 3+1 followed
        /// by "000", which is 4000, and 95 gives 100. Values from 1 to 9 become 10. Zero or less
        /// stays 0, which happens when nothing is plotted or every value is 0 or below.
        /// </summary>
        private void setGraphMaximam() {
            if (isMono) return; // For Mono (see isMono).
            int graphMaximam = this.getGraphMaximam();
            if (graphMaximam > 0) {
                if (graphMaximam < 10) {
                    graphMaximam = 10;
                } else {
                    string firstString = (int.Parse(graphMaximam.ToString()[0].ToString()) + 1).ToString();
                    string restString = "".PadLeft(graphMaximam.ToString().Length - 1, '0');
                    graphMaximam = int.Parse(firstString + restString);
                }
            }
            this.chartSum.ChartAreas[0].AxisY.Maximum = graphMaximam;
            this.chartSum.ChartAreas[0].AxisY.IntervalAutoMode = IntervalAutoMode.VariableCount;
        }

        /// <summary>
        /// Considers only int cells in columns that currently have a series, so unplotted rows, the
        /// dummy column and dateYm are skipped. Starting from 0 means negative values never raise
        /// the result.
        /// </summary>
        private int getGraphMaximam() {
            int graphMaximam = 0;
            foreach (DataRow dr in this.graphData.Rows) {
                foreach (DataColumn dc in this.graphData.Columns) {
                    string columnName = dc.ColumnName;
                    if (dr[dc] is int
                        && chartSum.Series.IndexOf(columnName) != -1) {
                            int i = (int)dr[dc];
                            graphMaximam = (graphMaximam < i) ? i : graphMaximam;
                        
                    }
                }
            }
            return graphMaximam;
        }
        #endregion グラフ

        #region サイズ調整
        /// <summary>
        /// Heights: with a panel 450 high and the grid at top 20, the space is 430 and heightMax is
        /// 430/10*5 = 215. The grid gets its inner height, at least 100 and at most 215, and the
        /// chart gets the rest minus the gap, capped at 215.
        /// </summary>
        private void setSize() {

            // グラフ
            int graphMinHeight = 100;
            int rightPanelHeight = this.panelRight.Height - this.dgvMonths.Top;
            int heightMax = rightPanelHeight / 10 * 5;

            // DGVテーブル
            int dgvHeight = heightMax;
            if (this.dgvMonths.GetInnerHeight() < dgvHeight) {
                if (this.dgvMonths.GetInnerHeight() < graphMinHeight) {
                    dgvHeight = graphMinHeight;
                } else {
                    dgvHeight = this.dgvMonths.GetInnerHeight();
                }
            }

            this.dgvMonths.Height = dgvHeight;


            // 一番下のグラフはDGVの下に。あまった部分はグラフに
            this.borderPanelChart.Location = new Point(0, this.dgvMonths.Bottom + this.dgvGraphSpace);
            dgvHeight = rightPanelHeight - this.dgvMonths.Height - this.dgvGraphSpace;	// 残った領域の高さ
            if (dgvHeight > heightMax) {	// 見やすい範囲以上にしないため調整
                dgvHeight = heightMax;
            }
            this.borderPanelChart.Height = dgvHeight;

            // 横は固定長にあわせる
            this.dgvMonths.Width = this.panelRight.Width;
            this.borderPanelChart.Width = this.panelRight.Width;

            int dgvCheckWidth2 = 60;
            int dgvHeaderWidth2 = 25;
            // Width example: a client width of 716 gives 716-60-25 = 631. Over seven columns that
            // is 90 each with remainder 1, so the row header gets 90+25+1 = 116, each month column
            // 90 and the graph column 60, for a total of 716.
            int sharedWidth = this.dgvMonths.GetClientSize().Width - dgvCheckWidth2 - dgvHeaderWidth2;
            int columnShareWidth = sharedWidth / this.dgvMonths.Columns.Count;	// 行ヘッダを除くヘッダに含まれるすべての領域を抜いたDGVの領域をカラム数で割った量
            int leftoverWidth = sharedWidth % this.dgvMonths.Columns.Count;	// 割り切れなかった余分

            this.dgvMonths.RowHeadersWidth = columnShareWidth + dgvHeaderWidth2;
            if (leftoverWidth > 0) {
                this.dgvMonths.RowHeadersWidth += 1;
                leftoverWidth--;
            }

            int columnWidth;
            foreach (DataGridViewColumn column in this.dgvMonths.Columns) {
                columnWidth = 0;
                if (column == this.dgvColumnGraphButton) {
                    columnWidth = dgvCheckWidth2;
                } else {
                    columnWidth = columnShareWidth;
                }
                if (leftoverWidth > 0) {
                    columnWidth += 1;
                    leftoverWidth--;
                }
                column.Width = columnWidth;
            }
        }
        #endregion サイズ調整

        #region イベント
        /// <summary>
        /// Header clicks (index -1) are ignored. A graph-button click flips the cell's bool, adds
        /// or removes the row's series, updates the setting, and saves it at once.
        /// </summary>
        private void dgvMonths_CellClick(object sender, DataGridViewCellEventArgs e) {
            DataGridView dgv = (DataGridView)sender;

            if (e.ColumnIndex >= 0 && e.RowIndex >= 0
                && dgv.Columns[e.ColumnIndex] == this.dgvColumnGraphButton) { 	// グラフボタンなら
                DataGridViewCell cell = dgv[e.ColumnIndex, e.RowIndex];
                cell.Value = !(bool)cell.Value;

                // The data row is taken from the row's bound item rather than by index, so the key
                // always belongs to the clicked row.
                DataRow row = ((DataRowView)dgv.Rows[e.RowIndex].DataBoundItem).Row;
                if ((bool)cell.Value) {
                    addSeries(row);
                    graphSeriesSetting.Add(getRowKey(row));
                } else {
                    removeGraphSeries(row);
                    graphSeriesSetting.Remove(getRowKey(row));
                }
                graphSeriesSetting.Save();
            }
        }

        /// <summary>
        /// Only the display value changes; the cell's stored bool is left as it is.
        /// </summary>
        private void dgvMonths_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
            if (e.RowIndex >= 0 && e.ColumnIndex == this.dgvColumnGraphButton.DisplayIndex) {
                e.Value = (bool)e.Value ? Properties.Resources.GraphOn : Properties.Resources.GraphOff;
            }
        }

        /// <summary>
        /// Shows a hand cursor over graph-button cells only; leaving any cell resets it to the
        /// default.
        /// </summary>
        private void dgvMonths_CellMouseEnter(object sender, DataGridViewCellEventArgs e) {
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0) {
                if (e.ColumnIndex == this.dgvColumnGraphButton.DisplayIndex) {	// グラフボタンマウスオーバー
                    this.dgvMonths.Cursor = Cursors.Hand;
                }
            }
        }

        private void dgvMonths_CellMouseLeave(object sender, DataGridViewCellEventArgs e) {
            this.dgvMonths.Cursor = Cursors.Default;
        }

        private void UcSum_Load(object sender, EventArgs e) {
            this.setSize();
        }

        private void panelRight_SizeChanged(object sender, EventArgs e) {
            this.setSize();
        }

        /// <summary>
        /// The four navigation buttons shift the window by 12 or 1 months through addMonth.
        /// </summary>
        private void clickImagePrevYear_Click(object sender, EventArgs e) {
            this.addMonth(-12);
        }

        private void clickImagePrevMonth_Click(object sender, EventArgs e) {
            this.addMonth(-1);
        }

        private void clickImageNextMonth_Click(object sender, EventArgs e) {
            this.addMonth(1);
        }

        private void clickImageNextYear_Click(object sender, EventArgs e) {
            this.addMonth(+12);
        }
        #endregion イベント

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.borderPanelChart = new Kakeibo_cs.Component.RoundBorderPanel();
            this.headingLabelDate = new Kakeibo_cs.Component.HeadingLabel();
            this.clickImagePrevYear = new Kakeibo_cs.Component.KakeiboClickImage();
            this.clickImagePrevMonth = new Kakeibo_cs.Component.KakeiboClickImage();
            this.clickImageNextMonth = new Kakeibo_cs.Component.KakeiboClickImage();
            this.clickImageNextYear = new Kakeibo_cs.Component.KakeiboClickImage();
            this.panelRight = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.headingLabelDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickImagePrevYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickImagePrevMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickImageNextMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickImageNextYear)).BeginInit();
            this.panelRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // borderPanelChart
            // 
            this.borderPanelChart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.borderPanelChart.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.borderPanelChart.BackColor = System.Drawing.Color.Transparent;
            this.borderPanelChart.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(209)))), ((int)(((byte)(163)))));
            this.borderPanelChart.Location = new System.Drawing.Point(0, 247);
            this.borderPanelChart.Margin = new System.Windows.Forms.Padding(0);
            this.borderPanelChart.Name = "borderPanelChart";
            this.borderPanelChart.Size = new System.Drawing.Size(716, 203);
            this.borderPanelChart.TabIndex = 9;
            // 
            // headingLabelDate
            // 
            this.headingLabelDate.Location = new System.Drawing.Point(3, 3);
            this.headingLabelDate.Name = "headingLabelDate";
            this.headingLabelDate.Size = new System.Drawing.Size(165, 16);
            this.headingLabelDate.TabIndex = 10;
            this.headingLabelDate.TabStop = false;
            // 
            // clickImagePrevYear
            // 
            this.clickImagePrevYear.CanClick = true;
            this.clickImagePrevYear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.clickImagePrevYear.Image = global::Kakeibo_cs.Properties.Resources.UcButtonPrevYear;
            this.clickImagePrevYear.Location = new System.Drawing.Point(190, 1);
            this.clickImagePrevYear.Name = "clickImagePrevYear";
            this.clickImagePrevYear.Size = new System.Drawing.Size(40, 18);
            this.clickImagePrevYear.TabIndex = 11;
            this.clickImagePrevYear.TabStop = false;
            this.clickImagePrevYear.Click += new System.EventHandler(this.clickImagePrevYear_Click);
            // 
            // clickImagePrevMonth
            // 
            this.clickImagePrevMonth.CanClick = true;
            this.clickImagePrevMonth.Cursor = System.Windows.Forms.Cursors.Hand;
            this.clickImagePrevMonth.Image = global::Kakeibo_cs.Properties.Resources.UcButtonPrevMonth;
            this.clickImagePrevMonth.Location = new System.Drawing.Point(236, 1);
            this.clickImagePrevMonth.Name = "clickImagePrevMonth";
            this.clickImagePrevMonth.Size = new System.Drawing.Size(40, 18);
            this.clickImagePrevMonth.TabIndex = 12;
            this.clickImagePrevMonth.TabStop = false;
            this.clickImagePrevMonth.Click += new System.EventHandler(this.clickImagePrevMonth_Click);
            // 
            // clickImageNextMonth
            // 
            this.clickImageNextMonth.CanClick = true;
            this.clickImageNextMonth.Cursor = System.Windows.Forms.Cursors.Hand;
            this.clickImageNextMonth.Image = global::Kakeibo_cs.Properties.Resources.UcButtonNextMonth;
            this.clickImageNextMonth.Location = new System.Drawing.Point(282, 1);
            this.clickImageNextMonth.Name = "clickImageNextMonth";
            this.clickImageNextMonth.Size = new System.Drawing.Size(40, 18);
            this.clickImageNextMonth.TabIndex = 13;
            this.clickImageNextMonth.TabStop = false;
            this.clickImageNextMonth.Click += new System.EventHandler(this.clickImageNextMonth_Click);
            // 
            // clickImageNextYear
            // 
            this.clickImageNextYear.CanClick = true;
            this.clickImageNextYear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.clickImageNextYear.Image = global::Kakeibo_cs.Properties.Resources.UcButtonNextYear;
            this.clickImageNextYear.Location = new System.Drawing.Point(328, 1);
            this.clickImageNextYear.Name = "clickImageNextYear";
            this.clickImageNextYear.Size = new System.Drawing.Size(40, 18);
            this.clickImageNextYear.TabIndex = 14;
            this.clickImageNextYear.TabStop = false;
            this.clickImageNextYear.Click += new System.EventHandler(this.clickImageNextYear_Click);
            // 
            // panelRight
            // 
            this.panelRight.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelRight.Controls.Add(this.borderPanelChart);
            this.panelRight.Controls.Add(this.clickImageNextYear);
            this.panelRight.Controls.Add(this.headingLabelDate);
            this.panelRight.Controls.Add(this.clickImageNextMonth);
            this.panelRight.Controls.Add(this.clickImagePrevYear);
            this.panelRight.Controls.Add(this.clickImagePrevMonth);
            this.panelRight.Location = new System.Drawing.Point(0, 0);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(716, 450);
            this.panelRight.TabIndex = 15;
            // 
            // UcSum
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelRight);
            this.Name = "UcSum";
            this.Size = new System.Drawing.Size(716, 450);
            ((System.ComponentModel.ISupportInitialize)(this.headingLabelDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickImagePrevYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickImagePrevMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickImageNextMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickImageNextYear)).EndInit();
            this.panelRight.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
