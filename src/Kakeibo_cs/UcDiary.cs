/*
 * Shows and edits the diary text for one day in an Azuki editor, alongside a shared calendar menu
 * and a scrolling list of the month's diary summaries. On Load the calendar is added and its
 * events are hooked, then setDate loads the current date. setDate is the path that every date
 * change takes: it saves any pending edit, reads the new day's diary, loads the text without
 * counting it as an edit, and refreshes the next/previous links, calendar marks and summary as
 * needed. The isChanged flag links typing to saving: the TextChanged handler sets it, and updateIf
 * writes the text and clears it. A list view can be laid over the main panel, and while it is
 * open, month moves go to the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Kakeibo_cs.Component;
using Kakeibo_cs.Lib;
using Kakeibo_cs.Properties;
using Sgry.Azuki;
using Sgry.Azuki.WinForms;

namespace Kakeibo_cs
{
    public partial class UcDiary : SwitchingUserControl
    {
        /// <summary>
        /// Its Date is the day being shown; setDate and changeCalendarOnList write it, and
        /// markMonth and summaryMonth read it.
        /// </summary>
        private KakeiboAppli kakeibo;
        private MenuCalendar menuCalendar = null;    //カレンダーメニューアクセス用
        /// <summary>
        /// Stays false until the first setDate finishes, so that call skips unselecting a previous
        /// day and always redraws the calendar.
        /// </summary>
        private bool isSetDate = false;
        /// <summary>
        /// Created in Load; holds the current day's DiaryData and answers the next/previous and
        /// month queries.
        /// </summary>
        private Diary diary;                            //日記閲覧用
        /// <summary>
        /// Set only by user edits, since setDate detaches TextChanged while loading text; updateIf
        /// saves only while this is true.
        /// </summary>
        private bool isChanged = false;
        /// <summary>
        /// Non-null only while the list overlay exists; changeCalendar sends month moves to it
        /// instead of calling setDate.
        /// </summary>
        private UcDiaryList ucDiaryList = null;


        /// <summary>
        /// The calendar is only stored here; sideMenuInit adds it to Controls and hooks its events
        /// during Load.
        /// </summary>
        public UcDiary(KakeiboAppli kakeibo, MenuCalendar menuCalendar)
        {
            this.InitializeComponent();

            
            //Azuki用
            var scheme = new ColorScheme(ColorScheme.Default);
            scheme.MatchedBracketBack = Color.Gainsboro;
            this.textBoxDiary.ColorScheme = scheme;   //余分に括弧のマッチング時の色変更



            this.kakeibo = kakeibo;
            this.menuCalendar = menuCalendar;

            this.borderPanelSummary.BorderColor = Color.FromArgb(221, 221, 221);

            this.clickImageDelete.Click += new EventHandler(this.clickImageDelete_Click);
            this.clickImageDiaryList.Click += new EventHandler(this.clickImageDiaryList_Click);

            this.Load += new EventHandler(UcDiary_Load);
            // When EndUpdated fires, the keyboard focus goes back to the diary editor.
            this.EndUpdated += new Action(() => this.focusContent());

            this.SizeChanged += new EventHandler(UcDiary_SizeChanged);
            this.contextMenuStripDiary.Opening += new CancelEventHandler(contextMenuStripDiary_Opening);
        }

        /// <summary>
        /// Fills a grey strip down the right edge, as wide as the horizontal scroll thumb less one
        /// pixel and inset one pixel top and bottom; with a 514x387 panel and a 16-pixel thumb the
        /// strip is x=498, y=1, 15 by 385.
        /// </summary>
        private void panelDialyBox_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            int x = panelDialyBox.Width - SystemInformation.HorizontalScrollBarThumbWidth;
            int y = 1;
            int width = SystemInformation.HorizontalScrollBarThumbWidth - 1;
            int height = panelDialyBox.Height - 2;

            Rectangle rectangle = new Rectangle(x, y, width, height);
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(230, 230, 230)))
                g.FillRectangle(brush, rectangle);
        }



        #region クラス共通テンプレ

        /// <summary>
        /// フォーム切り替え時に一覧とカレンダーを外して後始末
        /// </summary>
        public override void DisableSwitch()
        {
            // Any open list is disposed before the calendar is detached.
            if (this.ucDiaryList != null)
            {
                this.ucDiaryList.Dispose();
                this.ucDiaryList = null;
            }

            // Handlers are removed before the calendar leaves Controls, so the next screen that
            // uses it gets no calls into this control.
            this.clearCalendarEvent();
            this.Controls.Remove(this.menuCalendar);
            this.menuCalendar.UnSelectCurrentDay(this.kakeibo.Date.Day);
            // From here on, textBoxDiary_TextChanged returns before touching calendar marks or
            // isChanged.
            this.menuCalendar = null; //フォーム切り替えでカレンダー入れ替えをするため,nullを代入
        }

        /// <summary>
        /// フォームから離れる前にデータ整合性保持のため実行
        /// </summary>
        public override void SaveWhenLeave()
        {
            // Saves the edit only if the text changed since it was last loaded or saved.
            this.updateIf();
        }

        #endregion

        #region 表示の初期化位置

        private void UcDiary_Load(object sender, EventArgs e)
        {
            // Must run before setDate, which uses the calendar; the diary must also exist before
            // setDate reads it.
            this.sideMenuInit();

            this.diary = new Diary();

            this.setDate(this.kakeibo.Date);
        }

        #endregion
        
        #region データセット

        private void setDate(DateTime datetime)
        {

            // Choosing any date closes the list overlay.
            if (this.ucDiaryList != null)
            {
                this.ucDiaryList.Visible = false;
                this.ucDiaryList.Dispose();
                this.ucDiaryList = null;
            }

            // Captured before updateIf clears the flag, so a saved edit still forces the summary
            // rebuild below even within the same month.
            bool wasChanged = this.isChanged;

            // Saves before kakeibo.Date moves, so pending text goes to the old day and not the new
            // one.
            this.updateIf();
            if (this.isSetDate)
            {
                this.menuCalendar.UnSelectCurrentDay(this.kakeibo.Date.Day);
            }

            //その日に飛ぶ
            this.kakeibo.Date = datetime;
            this.diary.Read(datetime);
            // Detached so that loading text neither sets isChanged nor changes the diary mark or
            // delete button.
            this.textBoxDiary.TextChanged -= textBoxDiary_TextChanged;
            this.textBoxDiary.Text = this.diary.DiaryData.Content;
            // Clears the undo history so undo cannot bring back the previous day's text.
            this.textBoxDiary.ClearHistory();
            this.clickImageDelete.CanClick = this.isDiaryWrote;


            this.setThisDateLabel(datetime);
            this.designDiaryNext();
            this.designDiaryPrev();

            // The calendar is redrawn on the first load or when the month differs; going from the
            // 31st of one month to the 1st of the next gives different yyyyMM strings, so it
            // redraws.
            bool calendarResetFlg = false;
            if (!this.isSetDate)
            {
                calendarResetFlg = true;
            }
            else
            {
                DateTime date = this.menuCalendar.Date;
                if (date.ToString("yyyyMM") != datetime.ToString("yyyyMM"))
                {
                    calendarResetFlg = true;
                }
            }
            if (calendarResetFlg)
            {
                // Drawing and marking sit between BeginUpdate and EndUpdate so they show together;
                // markMonth reads kakeibo.Date, which already holds the new date.
                this.menuCalendar.BeginUpdate();
                this.menuCalendar.Draw(datetime);
                this.markMonth();
                this.menuCalendar.EndUpdate();
            }

            if (calendarResetFlg || wasChanged)
            {
                this.summaryMonth();
            }

            this.menuCalendar.SelectCurrentDay(datetime.Day);
            // Reattached only after every refresh, so later typing counts as an edit again.
            this.textBoxDiary.TextChanged += textBoxDiary_TextChanged;

            this.isChanged = false;

            this.focusContent();
            // Set last so the checks above still see the state from before this call.
            this.isSetDate = true;
        }



        private void setThisDateLabel(DateTime dateTime)
        {
            // DrawInit must come first and DrawFinish last; the heading image goes into the 39x16
            // area at the top left.
            this.headingLabelDate.DrawInit();
            this.headingLabelDate.DrawYmd(dateTime);
            this.headingLabelDate.DrawImage(Resources.HeadingLabelDialyDate, new Rectangle(0, 0, 39, 16));

            this.headingLabelDate.DrawFinish();
        }

        #endregion

        #region 一覧

        /// <summary>
        /// 一覧画面用のカレンダー反映
        /// </summary>
        /// <param name="datetime"></param>
        void changeCalendarOnList(DateTime datetime)
        {
            // Called by the list when it changes month: it moves kakeibo.Date and redraws the
            // calendar and summary, but loads no diary text and selects no day.
            this.kakeibo.Date = datetime;
            this.menuCalendar.UnSelectCurrentDay(datetime.Day);
            this.menuCalendar.BeginUpdate();
            this.menuCalendar.Draw(datetime);
            this.markMonth();
            this.menuCalendar.EndUpdate();
            this.summaryMonth();
        }

        #endregion

        #region 次の日・前の日リンク

        private void designDiaryNext()
        {
            // Removing first keeps repeated setDate calls from stacking handlers; delegates to the
            // same method on the same object compare equal, so this removes the earlier one.
            this.clickImageNext.Click -= new EventHandler(this.diaryLink_Click);
            DateTime? d = this.diary.GetNextDate();
            // A DateTime? with a value boxes as a plain DateTime, so the cast in diaryLink_Click
            // works; with no value the Tag is null and the link is disabled.
            this.clickImageNext.Tag = d;
            if (d.HasValue)
            {
                this.clickImageNext.CanClick = true;
                this.clickImageNext.Click += new EventHandler(this.diaryLink_Click);
            }
            else
            {
                this.clickImageNext.CanClick = false;
            }
        }


        /// <summary>
        /// Mirrors designDiaryNext for the previous dated entry.
        /// </summary>
        private void designDiaryPrev()
        {
            this.clickImagePrev.Click -= new EventHandler(this.diaryLink_Click);

            DateTime? d = this.diary.GetPrevDate();
            this.clickImagePrev.Tag = d;
            if (d.HasValue)
            {
                this.clickImagePrev.CanClick = true;
                this.clickImagePrev.Click += new EventHandler(this.diaryLink_Click);
            }
            else
            {
                this.clickImagePrev.CanClick = false;
            }
        }

        #endregion

        #region フォーカス


        private void focusContent()
        {
            // The control is focused first, then the editor becomes its active control.
            this.Focus();
            this.ActiveControl = this.textBoxDiary;
        }

        #endregion


        #region サイドメニュー

        private void sideMenuInit()
        {
            this.Controls.Add(this.menuCalendar);

            // The lambdas are kept in fields so clearCalendarEvent can remove the very same
            // delegate instances; a year move is 12 months.
            this.selectToday = (c) => this.setDate(DateTime.Today);
            this.nextMonthAction = () => this.changeCalendar(1);
            this.prevMonthAction = () => this.changeCalendar(-1);
            this.nextYearAction = () => this.changeCalendar(12);
            this.prevYearAction = () => this.changeCalendar(-12);

            this.addCalendarEvent();
        }


        private Action<Control> selectToday;
        private Action nextMonthAction;
        private Action prevMonthAction;
        private Action nextYearAction;
        private Action prevYearAction;
        /// <summary>
        /// Every handler added here is removed in clearCalendarEvent, and both lists have to stay
        /// in step.
        /// </summary>
        private void addCalendarEvent()
        {
            this.menuCalendar.SelectDay += menuCalendar_SelectDay;
            this.menuCalendar.SelectToday += this.selectToday;
            this.menuCalendar.NextMonth += this.nextMonthAction;
            this.menuCalendar.PrevMonth += this.prevMonthAction;

            this.menuCalendar.NextYear += this.nextYearAction;
            this.menuCalendar.PrevYear += this.prevYearAction;
        }

        private void menuCalendar_SelectDay(Control c, DateTime date)
        {
            this.setDate(date);
        }


        private void clearCalendarEvent()
        {
            this.menuCalendar.SelectDay -= this.menuCalendar_SelectDay;
            this.menuCalendar.SelectToday -= this.selectToday;
            this.menuCalendar.NextMonth -= this.nextMonthAction;
            this.menuCalendar.PrevMonth -= this.prevMonthAction;

            this.menuCalendar.NextYear -= this.nextYearAction;
            this.menuCalendar.PrevYear -= this.prevYearAction;
        }


        #endregion




        #region 日毎の集計
        /// <summary>
        /// Marks the days that have account entries, then the days that have diary entries, for the
        /// month of kakeibo.Date.
        /// </summary>
        private void markMonth()
        {
            Account account = new Account();
            List<int> days = account.GetListInMonth(this.kakeibo.Date);   //関係のある日付リスト
            foreach (int day in days)
            {
                this.menuCalendar.MarkAccount(day);
            }

            days = this.diary.GetDayListInMonth(this.kakeibo.Date);
            foreach (int day in days)
            {
                this.menuCalendar.MarkDiary(day);
            }
        }
        #endregion

        #region 月の日記のサマリー

        /// <summary>
        /// Clears and rebuilds the whole summary inside a drawing update, giving each diary of the
        /// month a content label followed by a date label.
        /// </summary>
        private void summaryMonth()
        {
            CommonLib.Drawing.BeginUpdate(this.borderPanelSummary);
            this.scrollPanelSummary.ClearControls();

            List<DiaryData> diaries = this.diary.GetSummaryInMonth(this.kakeibo.Date);
            foreach (DiaryData data in diaries)
            {
                this.createSummary(data);
            }
            CommonLib.Drawing.EndUpdate(this.borderPanelSummary);
        }

        private void createSummary(DiaryData data)
        {
            ClickLabel label = new ClickLabel();
            label.Text = data.Content;

            label.Margin = new Padding(3, 3, 3, 3);
            // The width fits inside the scroll panel once the label's left and right margins are
            // taken off.
            int width = scrollPanelSummary.InnerWidth - label.Margin.Left - label.Margin.Right;
            // Mono draws no text in a label not taller than its font's line; 12 fits the font on Windows.
            label.Size = new Size(width, Math.Max(12, label.Font.Height + 1));
            label.Click += new EventHandler(this.diaryLink_Click);
            // The date in Tag is what diaryLink_Click jumps to when the summary label is clicked.
            label.Tag = data.Date;
            label.AutoEllipsis = true;
            scrollPanelSummary.Add(label);

            Label dateLabel = new Label();
            // The weekday text from GetWeek1Str is placed inside the full-width brackets of the
            // format string.
            dateLabel.Text = data.Date.ToString("yyyy年M月d日（" + CommonLib.Date.GetWeek1Str(data.Date) + "）");
            dateLabel.Margin = new Padding(0, 0, 0, 3);
            width = scrollPanelSummary.InnerWidth - dateLabel.Margin.Left - dateLabel.Margin.Right;
            dateLabel.Size = new Size(width, Math.Max(12, dateLabel.Font.Height + 1));
            dateLabel.ForeColor = Color.FromArgb(50, 50, 50);
            dateLabel.TextAlign = ContentAlignment.MiddleRight;
            scrollPanelSummary.Add(dateLabel);

        }

        #endregion


        /// <summary>
        /// Writes the editor text into the current DiaryData and calls Update on it, only when
        /// isChanged is set.
        /// </summary>
        private void updateIf()
        {
            if (!this.isChanged)
            {
                return;
            }

            this.diary.DiaryData.Content = this.textBoxDiary.Text;
            this.diary.DiaryData.Update();


            this.isChanged = false;
        }

        #region リンク

        private void clickImageDiaryList_Click(object sender, EventArgs e)
        {
            // Saves first, because the list reads the same diary object.
            this.updateIf();
            this.ucDiaryList = new UcDiaryList();
            // The list is given the main panel's bounds and all four anchors, so it covers that
            // panel and resizes with it.
            this.ucDiaryList.Location = this.panelMain.Location;
            this.ucDiaryList.Size = this.panelMain.Size;
            this.ucDiaryList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            this.Controls.Add(this.ucDiaryList);

            // Picking a diary in the list calls setDate, which also disposes the list.
            this.ucDiaryList.SelectDiary += this.setDate;
            this.ucDiaryList.ChangeCalendar += this.changeCalendarOnList;
            this.ucDiaryList.Init(this.diary, this.kakeibo.Date);

            this.ucDiaryList.BringToFront();
            this.ucDiaryList.Visible = true;

            // No day stays highlighted while the list is shown; setDate selects a day again.
            this.menuCalendar.UnSelectCurrentDay(this.kakeibo.Date.Day);

        }

        #endregion


        private void textBoxDiary_TextChanged(object sender, EventArgs e)
        {
            // Only shows a warning at 65000 characters or more; the text is kept and can still be
            // saved.
            if (this.textBoxDiary.TextLength >= 65000)
            {
                this.labelError.Text = "文字数が多すぎます。";
            }
            else if (this.labelError.Text != null)
            {
                this.labelError.Text = null;
            }

            // After DisableSwitch there is no calendar, so the edit is not tracked.
            if (this.menuCalendar == null)
            {
                return;
            }

            this.isChanged = true;

            // Empty text clears the day's diary mark and disables delete; any text marks the day
            // and enables delete.
            if (this.isDiaryWrote)
            {
                this.menuCalendar.MarkDiary(this.kakeibo.Date.Day);
                this.clickImageDelete.CanClick = true;
            }
            else
            {
                this.menuCalendar.ClearMarkDiary(this.kakeibo.Date.Day);
                this.clickImageDelete.CanClick = false;
            }
        }

        private bool isDiaryWrote
        {
            get
            {
                // True only for non-null, non-empty editor text.
                return this.textBoxDiary.Text != null && this.textBoxDiary.Text.Length > 0;
            }
        }

        /// <summary>
        /// 前/次の月に移動・表示
        /// </summary>
        /// <param name="plusMonth"></param>
        private void changeCalendar(int plusMonth)
        {
            // AddMonths clamps to the month's last day, so the 31st plus one month in a 30-day
            // month gives the 30th.
            if (this.ucDiaryList != null)
            {
                this.ucDiaryList.AddMonth(plusMonth);
            }
            else
            {
                this.setDate(this.kakeibo.Date.AddMonths(plusMonth));
            }
        }

        private void diaryLink_Click(object sender, EventArgs e)
        {
            // The sender is a next/previous link or a summary label, and its Tag holds a DateTime.
            DateTime date = (DateTime)((Control)sender).Tag;

            this.setDate(date);
        }

        private void clickImageDelete_Click(object sender, EventArgs e)
        {
            if (!this.isDiaryWrote)
            {
                return;
            }
            // Nothing is deleted unless the user confirms with OK.
            string message = this.kakeibo.Date.ToString("M月d日の") + "日記を削除しますか？";

            DialogResult result = MessageForm.Show(
            message, "削除", MessageBoxButtons.OKCancel, this, MessageForm.Position.Center);

            if (result == DialogResult.OK)
            {

                // Clearing the text fires TextChanged, which sets isChanged and removes the mark,
                // so updateIf then saves the empty content; the summary is rebuilt to drop that
                // day.
                this.textBoxDiary.Text = "";
                this.updateIf();
                this.summaryMonth();
            }
        }

        private void UcDiary_SizeChanged(object sender, EventArgs e)
        {
            // Wrapping width is the editor width less a vertical scroll bar, so wrapped lines stay
            // clear of the scroll bar.
            this.textBoxDiary.ViewWidth = this.textBoxDiary.Width - SystemInformation.VerticalScrollBarWidth;
        }

        #region メニューイベント
        private void contextMenuStripDiary_Opening(object sender, CancelEventArgs e)
        {
            // Recomputed each time the menu opens, from the editor's undo, redo, selection and
            // text state.
            this.toolStripMenuItem元に戻す.Enabled = this.textBoxDiary.CanUndo;
            this.toolStripMenuItemやり直し.Enabled = this.textBoxDiary.CanRedo;
            this.toolStripMenuItem切り取り.Enabled = this.textBoxDiary.CanCut;
            this.toolStripMenuItemコピー.Enabled = this.textBoxDiary.CanCopy;
            this.toolStripMenuItem削除.Enabled = this.textBoxDiary.GetSelectedTextLength() > 0;
            // Paste is enabled only when the clipboard holds text.
            IDataObject data = Clipboard.GetDataObject();
            this.toolStripMenuItem貼り付け.Enabled = data != null && data.GetDataPresent(DataFormats.Text);
            this.toolStripMenuItemすべて選択.Enabled = this.textBoxDiary.Text != null && this.textBoxDiary.Text.Length > 0;
        }

        private void toolStripMenuItem切り取り_Click(object sender, EventArgs e)
        {
            // Each handler repeats the check from the Opening handler before it acts.
            if (this.textBoxDiary.GetSelectedTextLength() > 0)
            {
                this.textBoxDiary.Cut();
            }
        }

        private void toolStripMenuItemコピー_Click(object sender, EventArgs e)
        {
            if (this.textBoxDiary.GetSelectedTextLength() > 0)
            {
                this.textBoxDiary.Copy();
            }
        }

        private void toolStripMenuItem貼り付け_Click(object sender, EventArgs e)
        {
            IDataObject data = Clipboard.GetDataObject();
            if (data != null && data.GetDataPresent(DataFormats.Text))
            {
                this.textBoxDiary.Paste();
            }
        }

        private void toolStripMenuItem削除_Click(object sender, EventArgs e)
        {
            if (this.textBoxDiary.GetSelectedTextLength() > 0)
            {
                this.textBoxDiary.Delete();
            }
        }

        private void toolStripMenuItemすべて選択_Click(object sender, EventArgs e)
        {
            this.textBoxDiary.SelectAll();
        }

        private void toolStripMenuItem元に戻す_Click(object sender, EventArgs e)
        {
            this.textBoxDiary.Undo();
        }

        private void toolStripMenuItemやり直し_Click(object sender, EventArgs e)
        {
            this.textBoxDiary.Redo();
        }

        #endregion


        private void clickImagePrevMonth_Click(object sender, EventArgs e)
        {
            // The month buttons share the path of the calendar's month moves, so an open list
            // takes the move.
            this.changeCalendar(-1);
        }

        private void clickImageNextMonth_Click(object sender, EventArgs e)
        {
            this.changeCalendar(1);

        }


    }
}
