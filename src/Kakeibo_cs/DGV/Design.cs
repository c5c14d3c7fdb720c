/*
 * Draws a DataGridView with its own look: the constructor applies fixed styling, and
 * OnCellPainting takes over painting of every cell, then marks the event handled. Cell painting
 * fills backgrounds, marks the selection, draws dashed grid lines and puts a sort arrow in column
 * headers. The mouse enter and leave handlers keep mouseEnterCell in step with the hovered cell,
 * and header painting and the tooltip timer both read it. A half-second one-shot timer shows a
 * tooltip only for text wider than its cell; leaving the cell or starting an edit closes it.
 * OnPaint adds an outer border, and OnScroll repaints the old and new first rows so the first
 * row's top line follows scrolling.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Timers;
using CommonLib;

namespace Kakeibo_cs.DGV
{
    /// <summary>
    /// 独自のデザインをするDataGridViewクラス。
    /// </summary>
    public class Design : DataGridView
    {
        /// <summary>
        /// The grid's own scroll bars, taken from its child controls in the constructor.
        /// GetClientSize and cell painting read their visibility and size.
        /// </summary>
        VScrollBar vScrollBar;
        HScrollBar hScrollBar;

        /// <summary>
        /// Header sort arrows are drawn, and headers are repainted on cursor change, only while
        /// this is true. It starts false and is only read in this class.
        /// </summary>
        protected bool sortable = false;

        /// <summary>
        /// The cell under the mouse. Cell enter sets it and leave clears it to -2; header painting,
        /// the cursor handler and the tooltip timer read it.
        /// </summary>
        protected CellAddress mouseEnterCell;
        /// <summary>
        /// Column that gets a sort arrow when it is not hovered. -2 matches no column, and a data
        /// source change resets it to -2.
        /// </summary>
        protected int sortedColumnIndex = -2;
        protected ListSortDirection sortedDirection;
        /// <summary>
        /// While true, these flags suppress header arrows. This class only sets them back to false:
        /// cell enter clears the hover flag and cell leave clears the other.
        /// </summary>
        protected bool isCancelPrintMouseEnterSortMark = false;
        protected bool isCancelPrintSortMark = false;

        Kakeibo_cs.Component.ToolTipForm toolTip = null;
        /// <summary>
        /// One-shot timer, created on each cell enter that needs a tooltip and disposed on leave.
        /// It is null while no tooltip is pending.
        /// </summary>
        System.Timers.Timer toolTipTimer = null;

        /// <summary>
        /// First displayed row seen at the last vertical scroll, so OnScroll can repaint it once it
        /// moves away. -1 means no scroll has been recorded yet.
        /// </summary>
        int prevFirstDisplayedScrollingRowIndex = -1;

        /// <summary>
        /// Mono check. Its DataGridView needs the workarounds in OnPaint and in the tooltip width
        /// test.
        /// </summary>
        protected static readonly bool isMono = Type.GetType("Mono.Runtime") != null;

        public VScrollBar VScrollBar
        {
            get { return this.vScrollBar; }
        }

        public HScrollBar HScrollBar
        {
            get { return this.hScrollBar; }
        }

        /// <summary>
        /// Number of row slots that fit below the column header, rounded up so a partly shown row
        /// counts. For example, height 200, header 20 and rows of 21 give ceil(180/21) = 9.
        /// </summary>
        public int FillLines
        {
            get
            {
                int height = this.Height - this.ColumnHeadersHeight;
                return (int)Math.Ceiling((decimal)height / (decimal)this.RowTemplate.Height);
            }
        }


        public Design()
        {
            designInit();

            // Double buffering reduces flicker from the fully custom painting. OnMouseDown turns
            // it off while a resize cursor is showing.
            this.DoubleBuffered = true;

            // The bars are taken from Controls and not created here, so a field stays null if no
            // bar of that type is found.
            foreach(Control item in this.Controls)
            {
                if (item is VScrollBar)
                {
                    this.vScrollBar = (VScrollBar)item;
                }
                else if(item is HScrollBar)
                {
                    this.hScrollBar = (HScrollBar)item;
                }
            }

            // Created here because CellAddress needs this grid. It starts cleared, so no header
            // counts as hovered until a mouse enter.
            this.mouseEnterCell = new CellAddress(this);
        }

        /// <summary>
        /// コンストラクタでデザインの初期化をしていた部分。
        /// </summary>
        void designInit()
        {
            this.SuspendLayout();

            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.AllowUserToResizeColumns = true;
            this.AllowUserToResizeRows = false;
            this.BackgroundColor = Color.White;
            this.EditMode = DataGridViewEditMode.EditOnEnter;
            this.EnableHeadersVisualStyles = false;
            this.GridColor = Color.White;
            this.RowHeadersVisible = false;
            this.RowTemplate.Height = 21;
            this.ScrollBars = ScrollBars.Vertical;

            // Built-in borders are off because OnCellPainting and OnPaint draw their own lines
            // instead.
            this.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;

            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = Color.FromArgb(255, 231, 149);
            headerStyle.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.Padding = new Padding(0, 1, 0, 1);
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.ColumnHeadersDefaultCellStyle = headerStyle;
            this.ColumnHeadersHeight = 20;
            this.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = SystemColors.Window;
            cellStyle.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            cellStyle.ForeColor = SystemColors.ControlText;
            cellStyle.Padding = new Padding(2);
            cellStyle.SelectionBackColor = SystemColors.GradientActiveCaption;
            cellStyle.SelectionForeColor = SystemColors.ControlText;
            cellStyle.WrapMode = DataGridViewTriState.False;
            this.DefaultCellStyle = cellStyle;

            this.ResumeLayout(false);
        }

        /// <summary>
        /// Height the grid needs to show every row without scrolling: the header height if the
        /// header is visible, plus each row's height, plus 4 px for a 3D border or 2 px for a
        /// single one. For example, header 20, three rows of 21 and FixedSingle give 85.
        /// </summary>
        public int GetInnerHeight()
        {
            int height = 0;

            if (this.ColumnHeadersVisible)
            { height += this.ColumnHeadersHeight; }

            foreach(DataGridViewRow item in this.Rows)
            {
                height += item.Height;
            }

            switch(this.BorderStyle)
            {
                case BorderStyle.Fixed3D:
                    height += 4;
                    break;
                case BorderStyle.FixedSingle:
                    height += 2;
                    break;
                case BorderStyle.None:
                default:
                    break;
            }

            return height;
        }

        /// <summary>
        /// ボーダーとスクロールバーを考慮した大きさを返す
        /// </summary>
        public Size GetClientSize()
        {
            // Removes the border width (4 px for 3D, 2 px for single), then the width of a visible
            // vertical bar and the height of a visible horizontal bar. For example, 300x200 with
            // FixedSingle and a 17 px vertical bar gives 281x198.
            int w = Width;
            int h = Height;

            switch(this.BorderStyle)
            {
                case BorderStyle.Fixed3D:
                    w -= 4;
                    h -= 4;
                    break;
                case BorderStyle.FixedSingle:
                    w -= 2;
                    h -= 2;
                    break;
                case BorderStyle.None:
                default:
                    break;
            }

            if (this.vScrollBar.Visible)
            { w -= vScrollBar.Width; }
            if (this.hScrollBar.Visible)
            { h -= hScrollBar.Height; }

            return new Size(w, h);            
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            // Data cells get a fully custom background, selection mark and content paint. Header
            // cells and other cells take the branches below, and all three then reach the shared
            // grid line drawing.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                DataGridViewColumn column = this.Columns[e.ColumnIndex];

                // 背景の描画
                using (SolidBrush brush = new SolidBrush(e.CellStyle.BackColor))
                {
                    e.Graphics.FillRectangle(brush, e.CellBounds);
                }

                // The selection mark is drawn by default; a column that implements
                // IDGVColumnKakeibo can turn it off.
                bool paintFocus = true;
                //列にフォーカス描画フラグがあるならそれを見る
                if (column is IDGVColumnKakeibo)
                {
                    paintFocus = ((IDGVColumnKakeibo)column).IsPaintFocus;
                }
            
                // FocusCell(小枠線)の代わり
                if ((e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
                {
                    if (paintFocus)
                    {
                        // 個別セル枠線描画
                        if (SelectedCells.Count == 1)
                        {
                            Rectangle rect;
                            rect = new Rectangle(e.CellBounds.X + 2, e.CellBounds.Y + 2,
                                e.CellBounds.Width - 4, e.CellBounds.Height - 4);

                            // Without row headers the first column sits at the grid's edge, so the
                            // frame is widened one pixel to the left.
                            if (!RowHeadersVisible && e.ColumnIndex == 0){
                                rect.X -= 1;
                                rect.Width += 1;
                            }

                            using (Pen p = new Pen(Color.Orange, 2.0f))
                            {
                                e.Graphics.DrawRectangle(p, rect);
                            }
                        }
                        else
                        {
                            using (SolidBrush brush = new SolidBrush(Color.FromArgb(245, 230, 152)))
                            {
                                e.Graphics.FillRectangle(brush, e.CellBounds);
                            }
                        }
                    }
                }

                // 罫線を描かせないために枠線フラグ(-36)を落とす
                DataGridViewPaintParts paintparts = e.PaintParts & ~(DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.Focus);
                // Mono draws a "missing image" mark for an image cell without a value.
                if (e.FormattedValue == null)
                { paintparts &= ~DataGridViewPaintParts.ContentForeground; }


                // Background, border and focus were drawn above or are replaced by the dashed
                // lines below, so the base paints only the remaining parts, such as the content.
                e.Paint(e.ClipBounds, paintparts);
            }
            else if (e.RowIndex == -1)
            {
                // カラムヘッダは基底クラスに描画させる
                e.Paint(e.ClipBounds, e.PaintParts);

                // ソートマーク描画
                if (sortable && !this.isCancelPrintSortMark)
                {
                    // マウスがセルに入ってるとき
                    if (mouseEnterCell != null
                        && mouseEnterCell.ColumnIndex == e.ColumnIndex
                        && mouseEnterCell.RowIndex == e.RowIndex
                        && !this.isCancelPrintMouseEnterSortMark)
                    {
                        // マウスカーソルが列幅調整のカーソルのとき、ソートマーク描画しない
                        if (this.Cursor != Cursors.SizeWE)
                        {
                            // True only when hovering the sorted column; the image is flipped for
                            // every other column.
                            bool isSortedColumn = sortedColumnIndex == e.ColumnIndex;

                            // The resource property reads a new Bitmap each time, so RotateFlip
                            // changes only this paint's image, which is released after drawing.
                            Bitmap img = Kakeibo_cs.Properties.Resources.DropDownButtonClick;
                            if (!isSortedColumn)
                            {
                                img.RotateFlip(RotateFlipType.Rotate180FlipX);
                            }

                            // The Y position is a fixed 5, not relative to CellBounds, so it
                            // depends on the header row starting at the top of the control.
                            e.Graphics.DrawImage(img, e.CellBounds.Right - 17, 5);
                            img.Dispose();
                        }
                    }
                    // マウスがセルに入ってないときで、ソートしている列のとき
                    else if (this.sortedColumnIndex == e.ColumnIndex)
                    {
                        // When not hovered, the plain arrow is drawn unflipped for descending
                        // order and flipped for ascending order.
                        bool isDesc = this.sortedDirection == ListSortDirection.Descending;

                        Bitmap img = Kakeibo_cs.Properties.Resources.DropDownButton;
                        if (!isDesc)
                        {
                            img.RotateFlip(RotateFlipType.Rotate180FlipX);
                        }

                        e.Graphics.DrawImage(img, e.CellBounds.Right - 17, 5);
                        img.Dispose();
                    }
                }
            }
            // それ以外のセル(行ヘッダーなど)のとき
            else
            {
                // 背景の描画
                using (SolidBrush brush = new SolidBrush(e.CellStyle.BackColor))
                {
                    e.Graphics.FillRectangle(brush, e.CellBounds);
                }
                // Row header cells get a background fill and their formatted value, cast to
                // string, as text, with no selection mark.
                TextRenderer.DrawText(e.Graphics, (string)e.FormattedValue, e.CellStyle.Font, e.CellBounds,
                    e.CellStyle.ForeColor, e.CellStyle.BackColor);
            }

            // 枠線を描く
            {
                // Every painted cell, header or data, gets dashed grey edges. The steps below
                // choose which of the four edges to draw and swap or drop some at the grid's outer
                // edges.
                Rectangle cb = e.CellBounds;

                using (Pen gridLine = new Pen(Color.FromArgb(200, 200, 200)))
                {
                    gridLine.DashPattern = new float[] { 2.0f, 2.0f };

                    Pen firstLine = null;

                    try
                    {
                        if (e.RowIndex == -1 || e.RowIndex == this.FirstDisplayedCell.RowIndex)
                        {
                            // ヘッダー行か、DataGridViewに表示されている先頭行のとき、上の罫線を薄いオレンジで表示します。
                            // これは行番号を表示しない場合、先頭行で罫線が表示されなくなってしまうためです。
                            firstLine = new Pen(Color.FromArgb(238, 173, 62));
                            firstLine.DashPattern = new float[] { 2.0f, 2.0f };
                        }

                        Pen topLine = gridLine;
                        Pen leftLine = gridLine;
                        Pen bottomLine = gridLine;
                        Pen rightLine = gridLine;

                        // Vertical edges run from 4 px below the top to 2 px above the bottom,
                        // which leaves gaps between rows. Header cells start one pixel higher.
                        int locBorderY = cb.Top + 4;
                        int locBorderY2 = cb.Bottom - 2;

                        // For the first visible data row, only the top edge becomes orange,
                        // marking the join under the header.
                        if (this.FirstDisplayedCell != null && e.RowIndex == this.FirstDisplayedCell.RowIndex)
                        {
                            topLine = firstLine;
                        }
                        else if (e.RowIndex < 1)
                        {
                            // Reached by header cells, and by row 0 when it is not the first
                            // displayed row. There is no top edge, and the other three edges use
                            // the orange pen.
                            topLine = null;
                            leftLine = firstLine;
                            rightLine = firstLine;
                            bottomLine = firstLine;
                            locBorderY--;
                        }

                        // The left edge is dropped for row headers, and for the first column when
                        // row headers are hidden, so no line sits on the grid's left border.
                        if (e.ColumnIndex < 1)
                        {
                            if (e.ColumnIndex == 0)
                            {
                                if (!this.RowHeadersVisible)
                                { leftLine = null; }
                            }
                            else
                            { leftLine = null; }
                        }

                        // Right limit is the control width minus 2, minus a visible vertical bar.
                        // A cell whose right edge, in scrolled content coordinates, reaches it
                        // loses its right line. For example, width 400 with a 17 px bar gives a
                        // limit of 381.
                        int lastScreenCell = this.Width - 2;
                        if (this.vScrollBar.Visible)
                        {
                            lastScreenCell -= this.vScrollBar.Width;
                        }

                        if (e.CellBounds.Right - 1 + this.HorizontalScrollingOffset >= lastScreenCell)
                        {
                            rightLine = null;
                        }

                        int locBorderX = e.CellBounds.Left;

                        // Each case moves the start X to an absolute position with remainder 2 mod
                        // 4 (0 gets +2, 1 gets +1, 2 stays, 3 gets -1). This matches the 2-on,
                        // 2-off dash period, so horizontal dashes line up across cells and stay
                        // aligned during horizontal scrolling.
                        switch ((cb.Left + HorizontalScrollingOffset) % 4)
                        {
                            case 1:
                                locBorderX++;
                                break;
                            case 0:
                                locBorderX += 2;
                                break;
                            case 3:
                                locBorderX--;
                                break;
                            default:
                                break;
                        }

                        if (topLine != null)
                        { e.Graphics.DrawLine(topLine, locBorderX, cb.Top, cb.Right, cb.Top); }

                        if (bottomLine != null)
                        { e.Graphics.DrawLine(bottomLine, locBorderX, cb.Bottom - 1, cb.Right, cb.Bottom - 1); }
                        if (leftLine != null)
                        { e.Graphics.DrawLine(leftLine, cb.Left, locBorderY, cb.Left, locBorderY2); }
                        if (rightLine != null)
                        { e.Graphics.DrawLine(rightLine, cb.Right - 1, locBorderY, cb.Right - 1, locBorderY2); }


                        // 最終行を描画してないので後処理で描画する
                        if ((this.Rows.Count == e.RowIndex + 1))
                        {
                            // For the last row, the bottom edge is also drawn at cb.Bottom, one
                            // pixel lower than the usual bottom line.
                            e.Graphics.DrawLine(bottomLine, locBorderX, cb.Bottom, cb.Right, cb.Bottom);
                        }

                        // 最終列を描画してないので後処理で描画する
                        if ((this.Columns.Count == e.ColumnIndex + 1 && rightLine != null))
                        {
                            e.Graphics.DrawLine(rightLine, cb.Right, locBorderY, cb.Right, locBorderY2);
                        }
                    }
                    finally
                    {
                        // 終了コードに相当
                        gridLine.Dispose();
                        if (firstLine != null)
                        { firstLine.Dispose(); }
                    }
                }
            }

            // Marking the event handled stops the base grid from painting the cell again over the
            // custom drawing. The base handler still raises CellPainting for subscribers.
            e.Handled = true;
            base.OnCellPainting(e);
        }

        protected override void OnCursorChanged(EventArgs e)
        {
            base.OnCursorChanged(e);

            // Repaints the hovered header cell as soon as the cursor changes. The sort arrow then
            // hides while the column-resize cursor shows and comes back afterwards.
            if (this.sortable && this.mouseEnterCell.Cell != null && this.mouseEnterCell.RowIndex == -1)
            {
                this.InvalidateCell(this.mouseEnterCell.Cell);
                this.Update();
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // セルをドラッグすると起こる不安定な挙動を改善
            // DoubleBuffereを有効にしながらセル選択は出来る思われる
            if (this.Cursor == Cursors.SizeWE ||
                this.Cursor == Cursors.SizeNS)
            {
                // Double buffering is off only for a press made with a column or row resize
                // cursor; any other press turns it back on.
                this.DoubleBuffered = false;
            }
            else
            {
                this.DoubleBuffered = true;
            }

            base.OnMouseDown(e);
        }

        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);

            // DataPropety、DataSourceごとに列が変わるとき、
            // 搭載のソート系のイベントでは複数列が対象となるごときでエラーになるので、
            // 搭載のソート機能でのソート状態は無視する
            this.sortedColumnIndex = -2;

            this.Invalidate();
        }

        protected override void OnCellMouseEnter(DataGridViewCellEventArgs e)
        {
            base.OnCellMouseEnter(e);

            // A new hover turns back on the hover arrow, which may have been suppressed for the
            // previous header.
            this.isCancelPrintMouseEnterSortMark = false;

            this.mouseEnterCell.Set(e.ColumnIndex, e.RowIndex);

            if (e.RowIndex == -1 && e.ColumnIndex >= 0)
            {
                // そのセルだけを描画
                this.InvalidateCell(e.ColumnIndex, e.RowIndex);
                this.Update();
            }

            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                // ToolTip表示処理
                DataGridViewCell cell = this[e.ColumnIndex, e.RowIndex];

                if (cell.FormattedValue is string)
                {
                    System.Drawing.SizeF strSize = CommonLib.StringFunc.StringSize((string)cell.FormattedValue, this.Font);

                    // 幅が見切れていないという事は、全文表示されてるので、
                    // ToolTip表示しない
                    // (Mono gives a text cell empty ContentBounds; the cell's width is used there.)
                    if ((isMono ? cell.Size.Width : cell.ContentBounds.Width) >= strSize.Width)
                    {
                        return;
                    }

                    // The tooltip appears 500 ms later in toolTipTimerElapsed, on the UI thread,
                    // unless leaving the cell disposes the timer first.
                    this.startTooltipTimer();
                }
            }
        }

        protected override void OnCellMouseLeave(DataGridViewCellEventArgs e)
        {
            base.OnCellMouseLeave(e);

            // Leaving any cell lifts the general arrow suppression and clears the hover address,
            // so OnCellPainting stops treating the header as hovered.
            this.isCancelPrintSortMark = false;
            this.mouseEnterCell.Clear();

            // Repaints the header just left, so its hover arrow turns into the plain sorted-column
            // arrow or disappears.
            if (e.RowIndex == -1 && e.ColumnIndex >= 0)
            {
                // そのセルだけを描画
                this.InvalidateCell(e.ColumnIndex, e.RowIndex);
                this.Update();
            }

            // ToolTip表示処理
            if (toolTipTimer != null)
            {
                // A pending tooltip is cancelled by stopping and disposing its timer, and an open
                // tooltip is disabled.
                this.toolTipTimer.Stop();
                this.toolTipTimer.Dispose();
                this.toolTipTimer = null;
            }
            if (toolTip != null)
            {
                this.toolTip.Disable();
            }
        }

        /// <summary>
        /// セルの編集が始まったとき、表示してたツールチップを消す
        /// </summary>
        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            base.OnCellBeginEdit(e);

            if (this.toolTip != null && this.toolTip.Visible)
            {
                this.toolTip.Disable();
            }
        }

        private void startTooltipTimer()
        {
            this.toolTipTimer = new System.Timers.Timer();
            this.toolTipTimer.AutoReset = false;// 一回だけ
            this.toolTipTimer.Interval = 500;
            this.toolTipTimer.SynchronizingObject = this; // メインスレッドで処理する
            this.toolTipTimer.Elapsed += new System.Timers.ElapsedEventHandler(toolTipTimerElapsed);//タイマーを作動させるメソッドを登録
            this.toolTipTimer.Start();//処理開始
        }

        private void toolTipTimerElapsed(object sender, ElapsedEventArgs e)
        {
            // マウスが入ってるセルが現在フォーカスがあるセルと同じだったら処理しない
            if (this.mouseEnterCell.Cell == this.CurrentCell)
            {
                return;
            }

            // The tooltip form is created on first use, owned by the grid's form, and reused for
            // later cells.
            if (this.toolTip == null)
            {
                this.toolTip = new Kakeibo_cs.Component.ToolTipForm();
                this.toolTip.Owner = this.FindForm();
            }

            // Text and position come from mouseEnterCell when the timer fires. It still names the
            // entered cell, because leaving the cell disposes the timer.
            this.toolTip.ShowOnCell((string)this.mouseEnterCell.Cell.FormattedValue, this.mouseEnterCell.Cell);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Mono's DataGridView never sets FirstDisplayedCell (nor FirstDisplayedScrollingRowIndex
            // while scrolling); OnCellPainting reads its row, so it is taken from the top data row.
            if (isMono && this.Columns.Count > 0)
            {
                // A hit test just inside the left edge, one pixel below the header, finds the top
                // visible data row. A result of -1 (no row there) leaves FirstDisplayedCell
                // unchanged.
                int topRow = this.HitTest(1, this.ColumnHeadersHeight + 1).RowIndex;
                if (topRow >= 0)
                { this.FirstDisplayedCell = this[0, topRow]; }
            }

            base.OnPaint(e);

            // After the base paint, a one-pixel BorderBrown line is drawn only along the control
            // edges the clip rectangle touches, so partial repaints inside the grid leave it
            // untouched.
            using (Pen p = new Pen(Kakeibo_cs.Component.ColorConst.BorderBrown))
            {
                // DataGridViewクラスは特別な意味をもったBorderStyle列挙子を持っているが、使わない。
                // これはそのため、
                Rectangle r = e.ClipRectangle;

                if (r.X == 0)
                { e.Graphics.DrawLine(p, 0, r.Top, 0, r.Bottom); }
                if (r.Y == 0)
                { e.Graphics.DrawLine(p, r.Left, 0, r.Right, 0); }
                if (r.Right == this.Width)
                { e.Graphics.DrawLine(p, this.Width - 1, r.Top, this.Width - 1, r.Bottom); }
                if (r.Bottom == this.Height)
                { e.Graphics.DrawLine(p, r.Left, this.Height - 1, r.Right, this.Height - 1); }
            }

        }

        protected override void OnScroll(ScrollEventArgs e)
        {
            // On a vertical scroll, both the previous and the current first displayed rows are
            // repainted, because OnCellPainting gives only the first displayed row its orange top
            // line. The stored index is range-checked because rows may have been removed since.
            if (this.Rows.Count > 0 && e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                if (prevFirstDisplayedScrollingRowIndex >= 0 && prevFirstDisplayedScrollingRowIndex < this.Rows.Count)
                {
                    this.InvalidateRow(prevFirstDisplayedScrollingRowIndex);
                }
                this.InvalidateRow(this.FirstDisplayedScrollingRowIndex);

                prevFirstDisplayedScrollingRowIndex = this.FirstDisplayedScrollingRowIndex;
            }

            base.OnScroll(e);
        }

    }
}
