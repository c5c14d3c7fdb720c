/*
 * Shows one month's diary entries as a scrolling list of cards. Init stores the Diary source and
 * calls setDate, which rebuilds the list from GetListInMonth, one card per entry, and shows a "no
 * diary" label when the month is empty. The previous and next images move the month through
 * AddMonth, which redraws the list and then raises ChangeCalendar. Clicking a card's date or its
 * open label raises SelectDiary with the date kept in that control's Tag. Init must run before any
 * month change, because setDate reads the stored diary.
 */
namespace Kakeibo_cs {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using Kakeibo_cs.Component;
	using Kakeibo_cs.Lib;
	using Kakeibo_cs.Properties;

	public class UcDiaryList : SwitchingUserControl {
		private Diary diary;
		private DateTime thisDate;
		// Shared by every entry's text: a control does not dispose a font it is given.
		private static readonly Font contentFont = new Font("MS UI Gothic", 9);

		/// <summary>
		/// Invoked with no null check, so a handler must be attached before any date or open label
		/// is clicked.
		/// </summary>
		internal event Action<DateTime> SelectDiary;

		/// <summary>
		/// Raised after the list is redrawn for the new month; like SelectDiary, it needs a
		/// subscriber.
		/// </summary>
		internal event Action<DateTime> ChangeCalendar;

		public UcDiaryList() {
			this.InitializeComponent();
			this.clickImageNext.MouseDown += this.clickImageNext_MouseDown;
			this.clickImagePrev.MouseDown += this.clickImagePrev_MouseDown;
			this.Disposed += new EventHandler(this.UcDiaryList_Disposed);
		}

		/// <summary>
		/// Disposes each direct child control when this control is disposed.
		/// </summary>
		void UcDiaryList_Disposed(object sender, EventArgs e) {
			foreach(Control c in this.Controls) {
				c.Dispose();
			}
		}

		internal void Init(Diary diary, DateTime date) {
			this.diary = diary;
			this.setDate(date);
		}

		/// <summary>
		/// The old cards are cleared before the new ones are added, and the update brackets keep
		/// the rebuild from repainting one card at a time.
		/// </summary>
		private void setDate(DateTime date) {
			this.thisDate = date;
			CommonLib.Drawing.BeginUpdate(this.borderPanelDiaries);

			this.setHeadingLabelMonth(date);
			this.scrollPanelDiaryList.BeginUpdate();
			this.scrollPanelDiaryList.ClearControls();
			List<DiaryData> diaries = this.diary.GetListInMonth(date);
			foreach(DiaryData data in diaries) {
				this.designDiaryLabel(data);
			}

			this.scrollPanelDiaryList.EndUpdate();

			// The message label is shown only when the month has no entries.
			this.labelDiaryNothing.Visible = (diaries.Count == 0);
			CommonLib.Drawing.EndUpdate(this.borderPanelDiaries);
		}

		private void setHeadingLabelMonth(DateTime dateTime) {
			this.headingLabelDate.DrawInit();
			this.headingLabelDate.DrawYm(dateTime);
			this.headingLabelDate.DrawImage(Resources.HeadingLabelDialyDate, new Rectangle(0, 0, 66, 16));
			this.headingLabelDate.DrawFinish();
		}

		private void setHeadingLabelDay(DateTime dateTime, HeadingLabel label) {
			label.DrawInit();
			label.DrawYmd(dateTime);
			label.DrawFinish();
		}

		/// <summary>
		/// Uses DateTime.AddMonths, which clamps the day: day 31 moved one month into a 30-day
		/// month becomes day 30.
		/// </summary>
		public void AddMonth(int plusMonth) {
			DateTime date = this.thisDate.AddMonths(plusMonth);

			this.setDate(date);
			this.ChangeCalendar(date);
		}

		/// <summary>
		/// Builds one card: a header with the icon and a clickable date, the wrapped text, and an
		/// open label in the bottom-right corner.
		/// </summary>
		private void designDiaryLabel(DiaryData data) {
			Color backColor = Color.FromArgb(255, 255, 245);
			// 日付のリンク画像
			PictureBox pictureBoxIcon = new PictureBox();
			// 日付
			HeadingLabel labelDate = new HeadingLabel();
			// 日記本文
			LineHeightLabel labelContent = new LineHeightLabel();
			// "日記を開く"ボタン
			ClickLabel lblOpen = new ClickLabel();

			// 親パネル
			ScrollPanel.NodePanel parent = new ScrollPanel.NodePanel();
			// The card's height is recalculated whenever its width changes.
			parent.WidthChanged += this.panel_WidthChanged;
			parent.Name = "panel" + data.Date.ToString("yyyyMMdd");
			parent.Padding = new Padding(0, 0, 0, 0);
			parent.Margin = new Padding(0, 0, 0, 12);
			// panel_WidthChanged reads this date to rebuild the child control names, so the name
			// suffixes below must use the same format.
			parent.Tag = data.Date;
			parent.BackColor = backColor;
			parent.Width = this.scrollPanelDiaryList.InnerWidth;
			this.scrollPanelDiaryList.Add(parent);

			// 日付含むヘッダー部分
			Panel headPanel = new Panel();
			headPanel.Name = "headPanel" + data.Date.ToString("yyyyMMdd");
			headPanel.BackColor = Color.FromArgb(218, 190, 164);
			headPanel.Padding = new Padding(0, 0, 0, 0);
			headPanel.Dock = DockStyle.Top;
			headPanel.Height = 22;
			headPanel.Dock = DockStyle.Top;
			headPanel.Controls.Add(pictureBoxIcon);
			headPanel.Controls.Add(labelDate);
			parent.Controls.Add(headPanel);

			// 日記アイコン
			pictureBoxIcon.Image = Resources.DiaryLink;
			pictureBoxIcon.Size = new Size(20, 17);
			pictureBoxIcon.Location = new Point(5, 3);

			// 日付
			labelDate.Name = "labelDate" + data.Date.ToString("yyyyMMdd");
			labelDate.AutoSize = false;
			labelDate.Size = new Size(200, 18);
			labelDate.Margin = new Padding();
			labelDate.Padding = new Padding(0, 0, 0, 0);
			this.setHeadingLabelDay(data.Date, labelDate);
			labelDate.Tag = data.Date;
			labelDate.Click += this.labelDate_Click;
			labelDate.Cursor = Cursors.Hand;
			labelDate.Location = new Point(26, 4);

			// 内容
			labelContent.Name = "labelContent" + data.Date.ToString("yyyyMMdd");
			labelContent.Text = data.Content;
			labelContent.AutoHeight = true;
			labelContent.Margin = new Padding(0);
			labelContent.Padding = new Padding(0, 0, 0, 0);
			// The text is placed at x = 5 and is 10 narrower than the card, which leaves 5 pixels
			// on each side.
			labelContent.Width = this.scrollPanelDiaryList.InnerWidth - 10;
			labelContent.LineSpace = 3;
			labelContent.Font = contentFont;
			labelContent.BackColor = backColor;
			labelContent.ChangeSize();
			labelContent.Location = new Point(5, 28);
			parent.Controls.Add(labelContent);
			labelContent.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

			// "開く"ボタン
			lblOpen.Name = "open" + data.Date.ToString("yyyyMMdd");
			lblOpen.Text = "日記を開く";
			lblOpen.Tag = data.Date;
			lblOpen.Click += this.labelDate_Click;
			lblOpen.AutoSize = false;
			lblOpen.Size = new Size(60, 15);
			lblOpen.Margin = new Padding(5, 3, 5, 3);
			// For example, with an inner width of 500 the label sits at x = 500 - 60 - 5 = 435;
			// the bottom anchor then keeps it at the card's foot as the height changes.
			lblOpen.Location = new Point(this.scrollPanelDiaryList.InnerWidth - lblOpen.Width - lblOpen.Margin.Right, parent.Height - lblOpen.Height - lblOpen.Margin.Bottom);
			lblOpen.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			parent.Controls.Add(lblOpen);

			// 幅が変更された時に呼ぶメソッドを呼ぶ
			this.panel_WidthChanged(parent, new EventArgs());
		}

		/// <summary>
		/// Resizes the text, then sets the card height to the text's bottom plus the open label's
		/// height and vertical margins: 15 + 3 + 3 = 21, so text ending at 60 gives a height of 81.
		/// </summary>
		private void panel_WidthChanged(object sender, EventArgs e) {
			Panel panel = (Panel)sender;
			DateTime date = (DateTime)panel.Tag;
			LineHeightLabel labelContent = (LineHeightLabel)panel.Controls["labelContent" + date.ToString("yyyyMMdd")];
			ClickLabel lblOpen = (ClickLabel)panel.Controls["open" + date.ToString("yyyyMMdd")];

			// The controls are looked up by name, so nothing happens until the text label has been
			// added to the card.
			if(labelContent != null) {
				labelContent.ChangeSize();
				panel.Height = labelContent.Bottom + lblOpen.Height + lblOpen.Margin.Top + lblOpen.Margin.Bottom;
			}
		}

		/// <summary>
		/// Reacts only to the left mouse button.
		/// </summary>
		private void clickImageNext_MouseDown(object sender, MouseEventArgs e) {
			if(e.Button != MouseButtons.Left) {
				return;
			}

			this.AddMonth(1);
		}

		private void clickImagePrev_MouseDown(object sender, MouseEventArgs e) {
			if(e.Button != MouseButtons.Left) {
				return;
			}

			this.AddMonth(-1);
		}

		/// <summary>
		/// Used by both the date label and the open label, whose Tag is the entry's DateTime.
		/// </summary>
		private void labelDate_Click(object sender, EventArgs e) {
			DateTime date = (DateTime)((Control)sender).Tag;

			this.SelectDiary(date);
		}

		/// <summary>
		/// Disposes the components container when disposing is true and the container has been
		/// created.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing && (this.components != null)) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sets up the fixed frame: the month heading, the previous and next images at the top
		/// right, and the scroll panel that holds the cards.
		/// </summary>
		private void InitializeComponent() {
			this.borderPanelDiaries = new RoundBorderPanel();
			this.headingLabelDate = new HeadingLabel();
			this.labelDiaryNothing = new Label();
			this.pictureBoxDialyIcon = new PictureBox();
			this.clickImageNext = new KakeiboClickImage();
			this.clickImagePrev = new KakeiboClickImage();
			this.scrollPanelDiaryList = new ScrollPanel();
			this.borderPanelDiaries.SuspendLayout();
			((ISupportInitialize)(this.headingLabelDate)).BeginInit();
			((ISupportInitialize)(this.pictureBoxDialyIcon)).BeginInit();
			((ISupportInitialize)(this.clickImageNext)).BeginInit();
			((ISupportInitialize)(this.clickImagePrev)).BeginInit();
			this.SuspendLayout();
			// borderPanelDiaries
			this.borderPanelDiaries.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
			this.borderPanelDiaries.BackColor = Color.FromArgb(244, 235, 196);
			this.borderPanelDiaries.BorderColor = Color.FromArgb(233, 209, 163);
			this.borderPanelDiaries.Controls.Add(this.headingLabelDate);
			this.borderPanelDiaries.Controls.Add(this.labelDiaryNothing);
			this.borderPanelDiaries.Controls.Add(this.pictureBoxDialyIcon);
			this.borderPanelDiaries.Controls.Add(this.clickImageNext);
			this.borderPanelDiaries.Controls.Add(this.clickImagePrev);
			this.borderPanelDiaries.Controls.Add(this.scrollPanelDiaryList);
			this.borderPanelDiaries.Location = new Point(0, 0);
			this.borderPanelDiaries.Name = "borderPanelDiaries";
			this.borderPanelDiaries.Size = new Size(530, 450);
			this.borderPanelDiaries.TabIndex = 0;
			// headingLabelDate
			this.headingLabelDate.Location = new Point(31, 8);
			this.headingLabelDate.Name = "headingLabelDate";
			this.headingLabelDate.Size = new Size(182, 16);
			this.headingLabelDate.TabIndex = 20;
			this.headingLabelDate.TabStop = false;
			// labelDiaryNothing
			this.labelDiaryNothing.AutoSize = true;
			this.labelDiaryNothing.Location = new Point(18, 38);
			this.labelDiaryNothing.Name = "labelDiaryNothing";
			this.labelDiaryNothing.Size = new Size(94, 12);
			this.labelDiaryNothing.TabIndex = 0;
			this.labelDiaryNothing.Text = "日記がありません。";
			this.labelDiaryNothing.Visible = false;
			// pictureBoxDialyIcon
			this.pictureBoxDialyIcon.Image = Resources.DiaryLinkOpen;
			this.pictureBoxDialyIcon.Location = new Point(9, 7);
			this.pictureBoxDialyIcon.Name = "pictureBoxDialyIcon";
			this.pictureBoxDialyIcon.Size = new Size(20, 17);
			this.pictureBoxDialyIcon.TabIndex = 19;
			this.pictureBoxDialyIcon.TabStop = false;
			// clickImageNext
			this.clickImageNext.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.clickImageNext.CanClick = true;
			this.clickImageNext.Cursor = Cursors.Hand;
			this.clickImageNext.Image = Resources.UcButtonNextMonth;
			this.clickImageNext.Location = new Point(481, 6);
			this.clickImageNext.Name = "clickImageNext";
			this.clickImageNext.Size = new Size(40, 18);
			this.clickImageNext.TabIndex = 17;
			this.clickImageNext.TabStop = false;
			// clickImagePrev
			this.clickImagePrev.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.clickImagePrev.CanClick = true;
			this.clickImagePrev.Cursor = Cursors.Hand;
			this.clickImagePrev.Image = Resources.UcButtonPrevMonth;
			this.clickImagePrev.Location = new Point(435, 6);
			this.clickImagePrev.Name = "clickImagePrev";
			this.clickImagePrev.Size = new Size(40, 18);
			this.clickImagePrev.TabIndex = 16;
			this.clickImagePrev.TabStop = false;
			// scrollPanelDiaryList
			this.scrollPanelDiaryList.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
			this.scrollPanelDiaryList.AutoScroll = true;
			this.scrollPanelDiaryList.BackColor = Color.FromArgb(244, 235, 196);
			this.scrollPanelDiaryList.Location = new Point(7, 27);
			this.scrollPanelDiaryList.Name = "scrollPanelDiaryList";
			this.scrollPanelDiaryList.Size = new Size(514, 413);
			this.scrollPanelDiaryList.TabIndex = 0;
			// UcDiaryList
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.borderPanelDiaries);
			this.Name = "UcDiaryList";
			this.Size = new Size(530, 450);
			this.borderPanelDiaries.ResumeLayout(false);
			this.borderPanelDiaries.PerformLayout();
			((ISupportInitialize)(this.headingLabelDate)).EndInit();
			((ISupportInitialize)(this.pictureBoxDialyIcon)).EndInit();
			((ISupportInitialize)(this.clickImageNext)).EndInit();
			((ISupportInitialize)(this.clickImagePrev)).EndInit();
			this.ResumeLayout(false);
		}
		private IContainer components;
		private RoundBorderPanel borderPanelDiaries;
		private ScrollPanel scrollPanelDiaryList;
		private KakeiboClickImage clickImageNext;
		private KakeiboClickImage clickImagePrev;
		private PictureBox pictureBoxDialyIcon;
		private Label labelDiaryNothing;
		private HeadingLabel headingLabelDate;
	}
}
