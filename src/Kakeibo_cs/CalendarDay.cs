/*
 * A 20×20 PictureBox that shows one day cell of a month calendar. SetDateTime redraws the
 * day-number bitmap into the control's own Image and clears any marks and current-day highlight,
 * so SelectCurrentDay and the mark setters must be called after it. The Paint handler overlays up
 * to two mark icons on that image. Clicking a day of the shown month raises SelectDate, and
 * hovering tints the cell until the mouse leaves.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonLib;
using Kakeibo_cs.Properties;

namespace Kakeibo_cs
{
    class CalendarDay : PictureBox
    {
        /// <summary>
        /// Invoked directly in OnClick, so a handler must be attached before any day of the shown
        /// month is clicked.
        /// </summary>
        internal event Action<Control, DateTime> SelectDate;

        private DateTime date;
        private bool isThisMonth;
        private bool isCurrent;

        private bool isMarkLeft;
        /// <summary>
        /// The setters only repaint when the value actually changes.
        /// </summary>
        public bool IsMarkLeft
        {
            set
            {
                if (isMarkLeft != value)
                {
                    isMarkLeft = value;
                    Invalidate();
                }
            }
        }
        private bool isMarkRight;
        public bool IsMarkRight {
            set
            {
                if (isMarkRight != value)
                {
                    isMarkRight = value;
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// Vertical offset of the mark icons, drawn below the day number.
        /// </summary>
        private int dayHeight = 10;

        internal CalendarDay(int index, Point location)
        {
            this.Size = new Size(DpiTransform.X(20), DpiTransform.Y(20));
            // This bitmap is reused for every date, and Paint draws the marks on top of it.
            Image = new Bitmap(this.Width, this.Height);
            TabIndex = index;
            this.Location = location;
            Name = "pic" + index;
            BackColor = Color.Transparent;
            this.Paint += new PaintEventHandler(PicDay_Paint);
        }

        protected override void Dispose(bool disposing)
        {
            // Mono's PictureBox drops its Image when disposed, and MenuCalendar disposes each day twice.
            if (Image != null)
                Image.Dispose();
            base.Dispose(disposing);
        }

        internal virtual void SetDateTime(DateTime dateTime, bool isThisMonth)
        {
            date = dateTime;
            this.isThisMonth = isThisMonth;
            String color;
            if (isThisMonth)
            {
                // Only Sundays and holidays get the holiday image; Saturdays use the weekday one.
                if (dateTime.DayOfWeek == DayOfWeek.Sunday || Holiday.IsHoliday(dateTime))
                {
                    color = "Holiday";
                }
                else
                {
                    color = "Weekday";
                }
                // The hand cursor matches OnClick, which ignores days from the neighbouring
                // months.
                Cursor = Cursors.Hand;
            }
            else
            {
                color = "SideMonth";
                Cursor = Cursors.Default;
            }

            loadImageDay(dateTime, color);

            // The mark fields are set directly, so no repaint is queued here. The new date is
            // drawn when MenuCalendar.Draw refreshes the calendar after setting every day.
            isMarkLeft = false;
            isMarkRight = false;

            UnSelectCurrentDay();
        }

        private void loadImageDay(DateTime dt, string color)
        {
            // For example, a holiday on the 5th loads "CalendarDayHoliday05".
            string strDay = "CalendarDay" + color + dt.Day.ToString("00");
            using (var g = Graphics.FromImage(Image))
            {
                // Clearing to transparent stops the previous date's digits showing through and
                // lets BackColor show behind the number.
                g.Clear(Color.Transparent);
                g.DrawImage((Bitmap)Resource.GetObject(strDay), 3, 0);
            }
        }


        internal void SelectCurrentDay()
        {
            BackColor = Color.FromArgb(255, 231, 149);
            isCurrent = true;
        }
        internal void UnSelectCurrentDay()
        {
            BackColor = Color.Transparent;
            isCurrent = false;
        }

        private void PicDay_Paint(object sender, PaintEventArgs e)
        {
            if (isMarkLeft)
                e.Graphics.DrawImage(Resources.CalendarMarkCheck, new Point(0, dayHeight));
            if (isMarkRight)
                e.Graphics.DrawImage(Resources.CalendarMarkBook, new Point(10, dayHeight));
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            if (isThisMonth)
            {
                SelectDate(this, date);
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);

            if (isThisMonth)
            {
                // This hover colour differs from the current-day colour set in SelectCurrentDay.
                BackColor = Color.FromArgb(255, 200, 100);
            }
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            // The current day gets its highlight back instead of being cleared after a hover.
            if (isCurrent)
            {
                SelectCurrentDay();
                return;
            }
            UnSelectCurrentDay();
        }
    }

}
