/*
 * Draws a month calendar as a fixed 6-by-7 grid of CalendarDay cells on a picture box. The year is
 * drawn from digit slices of one image, and the month comes from a per-month resource. Draw fills
 * the grid from the Sunday on or before the 1st and collects this month's cells into a list
 * indexed by day of the month, which the mark and selection methods use. The arrows and today
 * label only raise events, so a subscriber must call Draw to move the view.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommonLib;
using Kakeibo_cs.Component;
using Kakeibo_cs.Properties;

namespace Kakeibo_cs
{
    /// <summary>
    /// 家計簿／メニュー画面
    /// </summary>
    public partial class MenuCalendar :SwitchingUserControl
    {
        /// <summary>
        /// Holds all 42 grid cells in row-major order; they are created once in
        /// createCalendarObject and reused by every Draw.
        /// </summary>
        List<CalendarDay> ListDays = new List<CalendarDay>(42);
        /// <summary>
        /// Rebuilt by each Draw: index 0 is a placeholder and indices 1 to the month's length are
        /// that month's cells, so a day number indexes it directly; 32 covers the placeholder plus
        /// 31 days.
        /// </summary>
        List<CalendarDay> thisMonthList = new List<CalendarDay>(32);

        PictureBox picMonth = new PictureBox();
        ImageLabel picYear = new ImageLabel();

        ClickImage picNextMonth;
        ClickImage picPrevMonth;
        ClickImage picNextYear;
        ClickImage picPrevYear;
        
        internal DateTime Date;

        internal bool IsDrew
        {
            // True once Draw has run, because Draw always leaves at least the placeholder in the
            // list.
            get { return thisMonthList.Count > 0; }
        }
        internal event Action NextMonth;
        internal event Action PrevMonth;
        internal event Action NextYear;
        internal event Action PrevYear;
        internal event Action<Control, DateTime> SelectDay;
        internal event Action<Control> SelectToday;

        
        /// <summary>
        /// 家計簿／メニュー画面のコンストラクタ
        /// </summary>
        internal MenuCalendar()
        {
            // init must follow InitializeComponent because it uses toolTip1 and picCalendar. It
            // must also precede the handler wiring below because it creates the four arrow images;
            // subscribing earlier would hit null fields.
            InitializeComponent();
            init();

            this.SuspendLayout();

            labelToday.Click += labelToday_Click;

            picNextMonth.MouseDown += new System.Windows.Forms.MouseEventHandler(picNextMonth_MouseDown);
            picPrevMonth.MouseDown += new System.Windows.Forms.MouseEventHandler(picPrevMonth_MouseDown);
            picPrevYear.MouseDown += new System.Windows.Forms.MouseEventHandler(picPrevYear_MouseDown);
            picNextYear.MouseDown += new System.Windows.Forms.MouseEventHandler(picNextYear_MouseDown);

            // The custom format keeps the Japanese text literal and fills the month and day
            // without padding, so 5 March gives "今日は 3月 5日です。".
            labelToday.Text = DateTime.Today.ToString("今日は M月 d日です。");

            createCalendarObject();

            this.ResumeLayout();

            this.Disposed += new EventHandler(MenuCalendar_Disposed);
        }

        /// <summary>
        /// Disposes the arrow images, the month and year images and each grid cell, nulling the
        /// fields and list slots as it goes.
        /// </summary>
        void MenuCalendar_Disposed(object sender, EventArgs e)
        {
            picPrevMonth.Dispose();
            picPrevMonth = null;
            picPrevYear.Dispose();
            picPrevYear = null;
            picNextYear.Dispose();
            picNextYear = null;
            picNextMonth.Dispose();
            picNextMonth = null;
            picMonth.Dispose();
            picMonth = null;
            picYear.Dispose();
            picYear = null;
            for (int n = 0; n < ListDays.Count; n++)
            {
                var d = ListDays[n];
                ListDays[n] = null;
                d.Dispose();
            }
        }

        private void init()
        {
            using (Graphics g = this.CreateGraphics()) {
                // Runs with this control's Graphics before any DpiTransform.X or Y call in this
                // class; those calls size and place everything below.
                DpiTransform.Magnificate(g);
            }

            borderPanel1.BorderColor = Color.FromArgb(221, 221, 221);

            this.picPrevMonth = new ClickImage();
            this.picPrevYear = new ClickImage();
            this.picNextYear = new ClickImage();
            this.picNextMonth = new ClickImage();

            ((System.ComponentModel.ISupportInitialize)(this.picPrevMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPrevYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNextYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNextMonth)).BeginInit();

            var imgSize = new Size(DpiTransform.X(15), DpiTransform.Y(15));
            var imgY = DpiTransform.Y(15);

            this.picPrevMonth.BackColor = Color.Transparent;
            this.picPrevMonth.Cursor = Cursors.Hand;
            this.picPrevMonth.Location = new Point(DpiTransform.X(22), imgY);
            this.picPrevMonth.Name = "picPrevMonth";
            this.picPrevMonth.Size = imgSize;
            this.picPrevMonth.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picPrevMonth.TabIndex = 6;
            this.picPrevMonth.TabStop = false;
            this.toolTip1.SetToolTip(this.picPrevMonth, "前月へ");
            
            this.picPrevYear.BackColor = Color.Transparent;
            this.picPrevYear.Cursor = Cursors.Hand;
            this.picPrevYear.Location = new Point(DpiTransform.X(4), imgY);
            this.picPrevYear.Name = "picPrevYear";
            this.picPrevYear.Size = imgSize;
            this.picPrevYear.TabIndex = 8;
            this.picPrevYear.TabStop = false;
            this.toolTip1.SetToolTip(this.picPrevYear, "前年へ");

            this.picNextYear.BackColor = Color.Transparent;
            this.picNextYear.Cursor = Cursors.Hand;
            this.picNextYear.Location = new Point(DpiTransform.X(149), imgY);
            this.picNextYear.Name = "picNextYear";
            this.picNextYear.Size = imgSize;
            this.picNextYear.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picNextYear.TabIndex = 7;
            this.picNextYear.TabStop = false;
            this.toolTip1.SetToolTip(this.picNextYear, "翌年へ");

            this.picNextMonth.BackColor = Color.Transparent;
            this.picNextMonth.Cursor = Cursors.Hand;
            this.picNextMonth.Location = new Point(DpiTransform.X(131), imgY);
            this.picNextMonth.Name = "picNextMonth";
            this.picNextMonth.Size = imgSize;
            this.picNextMonth.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picNextMonth.TabIndex = 5;
            this.picNextMonth.TabStop = false;
            this.toolTip1.SetToolTip(this.picNextMonth, "翌月へ");

            picCalendar.Controls.Add(this.picPrevMonth);
            picCalendar.Controls.Add(this.picPrevYear);
            picCalendar.Controls.Add(this.picNextYear);
            picCalendar.Controls.Add(this.picNextMonth);

            ((System.ComponentModel.ISupportInitialize)(this.picPrevMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPrevYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNextYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNextMonth)).EndInit();
        }

        private void createCalendarObject()
        {
            picCalendar.SuspendLayout();

            picYear.Size = new Size(DpiTransform.X(35), DpiTransform.Y(15));
            picYear.Location = new Point(DpiTransform.X(50),DpiTransform.Y(16));
            picYear.Image = new Bitmap(picYear.Width, picYear.Height);
            picYear.BackColor = Color.Transparent;
            picCalendar.Controls.Add(picYear);

            picMonth.Size = new Size(DpiTransform.X(30), DpiTransform.Y(30));
            picMonth.Location = new Point(DpiTransform.X(87), DpiTransform.Y(5));
            picMonth.Image = new Bitmap(picMonth.Width, picMonth.Height);
            picMonth.BackColor = Color.Transparent;
            picCalendar.Controls.Add(picMonth);

            float x = DpiTransform.X(22f);
            float y = DpiTransform.Y(22f);
            // The grid origin is a fixed pixel point, while the column and row steps come from
            // DpiTransform and are truncated to int. If the step comes out as 22, columns sit at X
            // 8, 30 … 140 and rows at Y 59, 81 … 169.
            var loc = new Point(8, 59);
            int n = 0;
            for (int i = 0; i < 6; i++ )
            {
                for (int j = 0; j < 7; j++)
                {
                    var day = new CalendarDay(++n, loc);
                    this.ListDays.Add(day);
                    picCalendar.Controls.Add(day);
                    // Each cell's SelectDate feeds selectDay, which re-raises it as this control's
                    // SelectDay.
                    day.SelectDate += selectDay;
                    loc.X += (int)x;
                }
                loc.X -= ((int)x * 7);
                loc.Y += (int)y;
            }
            picCalendar.ResumeLayout(false);
        }

        internal void Draw(DateTime dt)
        {
            picCalendar.SuspendLayout();

            drawYear(picYear, dt.ToString("yyyy"));
            loadImageMonth(dt);
            // The last Draw's placeholder at index 0 is disposed before it is replaced.
            if (thisMonthList.Count > 0)
                thisMonthList[0].Dispose();
            thisMonthList.Clear();
            // A fresh placeholder at index 0 makes thisMonthList[d] the cell for day d; it is
            // never added to picCalendar.
            thisMonthList.Add(new CalendarDay(0,new Point()));

            // Only the year and month of the argument matter; the day is dropped.
            this.Date = new DateTime(dt.Year, dt.Month, 1);

            // DayOfWeek counts Sunday as 0, so this steps back to the Sunday on or before the 1st.
            // If the 1st is a Wednesday (3), the grid starts three days earlier; if it is a
            // Sunday, the grid starts on the 1st.
            dt = this.Date.AddDays(-(int)this.Date.DayOfWeek);
            
            foreach (CalendarDay day in this.ListDays)
            {
                // Comparing months alone is enough, because the 42 days reach only into the
                // neighbouring months, whose month numbers differ from this one, including across
                // December and January.
                bool isThisMonth = this.Date.Month == dt.Month;
                
                day.SetDateTime(dt, isThisMonth);

                // Cells are visited in date order, so this month's cells are appended as days 1,
                // 2, 3 … after the placeholder.
                if (isThisMonth) thisMonthList.Add(day);

                dt = dt.AddDays(1);
            }

            picCalendar.ResumeLayout(false);
            picCalendar.Refresh();
        }

        private void drawYear(ImageLabel img, string str)
        {
            // Each character of str is parsed and used as an index, so it must be a digit; Draw
            // passes a four-digit "yyyy" string.
            picYear.DrawInit();
            // Left edges of digits 0 to 9 in the CalendarYearNumber strip, with an eleventh entry
            // closing digit 9, so digit d spans xArray[d] to xArray[d+1].
            int[] xArray = new int[]{
                0,8,13,20,27,34,40,47,55,62,69
            };
            for (int i = 0; i < str.Length; i++)
            {
                int num = int.Parse(str[i].ToString());
        
                int xl = xArray[num];
                int y = 0;
                // For '2' this gives a slice at X 13, width 20 - 13 = 7, height 13.
                int w = xArray[num + 1] - xArray[num];
                int h = 13;

                var rec = new Rectangle(xl, y, w, h);

                Image baseImage = Resources.CalendarYearNumber;

                img.DrawImage(baseImage,rec);

                img.PlusX(2);
            }
      
        }

        private void loadImageMonth(DateTime dt)
        {
            // The month is zero-padded to two digits, so March looks up "CalendarMonth03".
            string targetImageName = "CalendarMonth" + dt.Month.ToString("00");
            picMonth.Image = (Bitmap)Resource.GetObject(targetImageName);
        }

        /// <summary>
        /// day is the day of the month. It is valid only after Draw and only from 1 to the month's
        /// length; anything else throws on the list index, and 0 addresses the placeholder.
        /// </summary>
        internal void MarkAccount(int day)
        {
            thisMonthList[day].IsMarkLeft = true;
        }

        internal void ClearMark(int day)
        {
            thisMonthList[day].IsMarkLeft = false;
        }
        
        internal void MarkDiary(int day)
        {
            thisMonthList[day].IsMarkRight = true;
        }

        /// <summary>
        /// カレンダー日記マークを削除
        /// </summary>
        /// <param name="day">カレンダー日付</param>
        internal void ClearMarkDiary(int day)
        {
            thisMonthList[day].IsMarkRight = false;
        }

        /// <summary>
        /// カレンダー日記マークの全削除
        /// </summary>
        internal void ClearMarkDiary()
        {
            // Starts at 1 to skip the placeholder, so every day of the drawn month is cleared.
            for (int i = 1; i < thisMonthList.Count; i++)
            {
                this.ClearMarkDiary(i);
            }
        }

        /// <summary>
        /// 現在日付選択状態
        /// </summary>
        /// <param name="day">カレンダー日付</param>
        internal void SelectCurrentDay(int day)
        {
            thisMonthList[day].SelectCurrentDay();
        }

        /// <summary>
        /// 現在日付非選択状態
        /// </summary>
        internal void UnSelectCurrentDay(int day)
        {
            // Uses the same day-of-month indexing as the mark methods and delegates to the cell.
            thisMonthList[day].UnSelectCurrentDay();
        }

        #region イベント

        /// <summary>
        /// カレンダーの日付をヒットした場合の処理
        /// </summary>
        /// <param name="c">選択したコントロール</param>
        /// <param name="date">選択した日付</param>
        private void selectDay(Control c, DateTime date)
        {
            SelectDay(c, date);
        }

        private void labelToday_Click(object sender, EventArgs e)
        {
            // Passes the label itself as the control, as SelectDay passes the clicked cell.
            if (SelectToday != null)
                SelectToday(labelToday);
        }

        private void picNextYear_MouseDown(object sender, MouseEventArgs e)
        {
            // Fires on mouse press; with no subscriber nothing happens, and Date is not changed
            // here.
            if (NextYear != null)
                NextYear();
        }

        private void picPrevYear_MouseDown(object sender, MouseEventArgs e)
        {
            if (PrevYear != null)
                PrevYear();
        }

        private void picPrevMonth_MouseDown(object sender, MouseEventArgs e)
        {
            if (PrevMonth != null)
                PrevMonth();
        }

        private void picNextMonth_MouseDown(object sender, MouseEventArgs e)
        {
            if (NextMonth != null)
                NextMonth();
        }

        #endregion
    }
}
