namespace Kakeibo_cs
{
    partial class UcDiary
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Sgry.Azuki.FontInfo fontInfo1 = new Sgry.Azuki.FontInfo();
            this.contextMenuStripDiary = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem元に戻す = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemやり直し = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem切り取り = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemコピー = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem貼り付け = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem削除 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemすべて選択 = new System.Windows.Forms.ToolStripMenuItem();
            this.borderPanelSummary = new Kakeibo_cs.Component.RoundBorderPanel();
            this.scrollPanelSummary = new Kakeibo_cs.Component.ScrollPanel();
            this.panelMain = new Kakeibo_cs.Component.RoundBorderPanel();
            this.clickImagePrevMonth = new Kakeibo_cs.Component.KakeiboClickImage();
            this.clickImageNextMonth = new Kakeibo_cs.Component.KakeiboClickImage();
            this.headingLabelDate = new Kakeibo_cs.Component.HeadingLabel();
            this.panelDialyBox = new Kakeibo_cs.Component.BorderPanel();
            this.textBoxDiary = new Sgry.Azuki.WinForms.AzukiControl();
            this.clickImageDiaryList = new Kakeibo_cs.Component.KakeiboClickImage();
            this.clickImageDelete = new Kakeibo_cs.Component.KakeiboClickImage();
            this.clickImageNext = new Kakeibo_cs.Component.KakeiboClickImage();
            this.clickImagePrev = new Kakeibo_cs.Component.KakeiboClickImage();
            this.labelError = new System.Windows.Forms.Label();
            this.pictureBoxDialyIcon = new System.Windows.Forms.PictureBox();
            this.contextMenuStripDiary.SuspendLayout();
            this.borderPanelSummary.SuspendLayout();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clickImagePrevMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickImageNextMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.headingLabelDate)).BeginInit();
            this.panelDialyBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clickImageDiaryList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickImageDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickImageNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickImagePrev)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDialyIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStripDiary
            // 
            this.contextMenuStripDiary.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.contextMenuStripDiary.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem元に戻す,
            this.toolStripMenuItemやり直し,
            this.toolStripSeparator2,
            this.toolStripMenuItem切り取り,
            this.toolStripMenuItemコピー,
            this.toolStripMenuItem貼り付け,
            this.toolStripMenuItem削除,
            this.toolStripSeparator1,
            this.toolStripMenuItemすべて選択});
            this.contextMenuStripDiary.Name = "contextMenuStrip1";
            this.contextMenuStripDiary.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.contextMenuStripDiary.Size = new System.Drawing.Size(146, 170);
            // 
            // toolStripMenuItem元に戻す
            // 
            this.toolStripMenuItem元に戻す.Image = global::Kakeibo_cs.Properties.Resources.prev16;
            this.toolStripMenuItem元に戻す.Name = "toolStripMenuItem元に戻す";
            this.toolStripMenuItem元に戻す.Size = new System.Drawing.Size(145, 22);
            this.toolStripMenuItem元に戻す.Text = "元に戻す(&U)";
            this.toolStripMenuItem元に戻す.Click += new System.EventHandler(this.toolStripMenuItem元に戻す_Click);
            // 
            // toolStripMenuItemやり直し
            // 
            this.toolStripMenuItemやり直し.Image = global::Kakeibo_cs.Properties.Resources.next16;
            this.toolStripMenuItemやり直し.Name = "toolStripMenuItemやり直し";
            this.toolStripMenuItemやり直し.Size = new System.Drawing.Size(145, 22);
            this.toolStripMenuItemやり直し.Text = "やり直し(&R)";
            this.toolStripMenuItemやり直し.Click += new System.EventHandler(this.toolStripMenuItemやり直し_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(142, 6);
            // 
            // toolStripMenuItem切り取り
            // 
            this.toolStripMenuItem切り取り.Name = "toolStripMenuItem切り取り";
            this.toolStripMenuItem切り取り.Size = new System.Drawing.Size(145, 22);
            this.toolStripMenuItem切り取り.Text = "切り取り(&T)";
            this.toolStripMenuItem切り取り.Click += new System.EventHandler(this.toolStripMenuItem切り取り_Click);
            // 
            // toolStripMenuItemコピー
            // 
            this.toolStripMenuItemコピー.Name = "toolStripMenuItemコピー";
            this.toolStripMenuItemコピー.Size = new System.Drawing.Size(145, 22);
            this.toolStripMenuItemコピー.Text = "コピー(&C)";
            this.toolStripMenuItemコピー.Click += new System.EventHandler(this.toolStripMenuItemコピー_Click);
            // 
            // toolStripMenuItem貼り付け
            // 
            this.toolStripMenuItem貼り付け.Name = "toolStripMenuItem貼り付け";
            this.toolStripMenuItem貼り付け.Size = new System.Drawing.Size(145, 22);
            this.toolStripMenuItem貼り付け.Text = "貼り付け(&P)";
            this.toolStripMenuItem貼り付け.Click += new System.EventHandler(this.toolStripMenuItem貼り付け_Click);
            // 
            // toolStripMenuItem削除
            // 
            this.toolStripMenuItem削除.Name = "toolStripMenuItem削除";
            this.toolStripMenuItem削除.Size = new System.Drawing.Size(145, 22);
            this.toolStripMenuItem削除.Text = "削除(&D)";
            this.toolStripMenuItem削除.Click += new System.EventHandler(this.toolStripMenuItem削除_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(142, 6);
            // 
            // toolStripMenuItemすべて選択
            // 
            this.toolStripMenuItemすべて選択.Name = "toolStripMenuItemすべて選択";
            this.toolStripMenuItemすべて選択.Size = new System.Drawing.Size(145, 22);
            this.toolStripMenuItemすべて選択.Text = "すべて選択(&A)";
            this.toolStripMenuItemすべて選択.Click += new System.EventHandler(this.toolStripMenuItemすべて選択_Click);
            // 
            // borderPanelSummary
            // 
            this.borderPanelSummary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.borderPanelSummary.BackColor = System.Drawing.Color.Transparent;
            this.borderPanelSummary.BorderColor = System.Drawing.Color.FromArgb(233, 209, 163);
            this.borderPanelSummary.Controls.Add(this.scrollPanelSummary);
            this.borderPanelSummary.Location = new System.Drawing.Point(0, 228);
            this.borderPanelSummary.Name = "borderPanelSummary";
            this.borderPanelSummary.Size = new System.Drawing.Size(178, 222);
            this.borderPanelSummary.TabIndex = 9;
            // 
            // scrollPanelSummary
            // 
            this.scrollPanelSummary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.scrollPanelSummary.AutoScroll = true;
            this.scrollPanelSummary.BackColor = System.Drawing.Color.FromArgb(243, 243, 243);
            this.scrollPanelSummary.Location = new System.Drawing.Point(1, 1);
            this.scrollPanelSummary.Margin = new System.Windows.Forms.Padding(0);
            this.scrollPanelSummary.Name = "scrollPanelSummary";
            this.scrollPanelSummary.Size = new System.Drawing.Size(176, 220);
            this.scrollPanelSummary.TabIndex = 8;
            // 
            // panelMain
            // 
            this.panelMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMain.BackColor = System.Drawing.Color.FromArgb(244, 235, 196);
            this.panelMain.BorderColor = System.Drawing.Color.FromArgb(233, 209, 163);
            this.panelMain.Controls.Add(this.clickImagePrevMonth);
            this.panelMain.Controls.Add(this.clickImageNextMonth);
            this.panelMain.Controls.Add(this.headingLabelDate);
            this.panelMain.Controls.Add(this.panelDialyBox);
            this.panelMain.Controls.Add(this.clickImageDiaryList);
            this.panelMain.Controls.Add(this.clickImageDelete);
            this.panelMain.Controls.Add(this.clickImageNext);
            this.panelMain.Controls.Add(this.clickImagePrev);
            this.panelMain.Controls.Add(this.labelError);
            this.panelMain.Controls.Add(this.pictureBoxDialyIcon);
            this.panelMain.Location = new System.Drawing.Point(186, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(530, 450);
            this.panelMain.TabIndex = 7;
            // 
            // clickImagePrevMonth
            // 
            this.clickImagePrevMonth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.clickImagePrevMonth.CanClick = true;
            this.clickImagePrevMonth.Cursor = System.Windows.Forms.Cursors.Hand;
            this.clickImagePrevMonth.Image = global::Kakeibo_cs.Properties.Resources.UcButtonPrevMonth;
            this.clickImagePrevMonth.Location = new System.Drawing.Point(264, 6);
            this.clickImagePrevMonth.Name = "clickImagePrevMonth";
            this.clickImagePrevMonth.Size = new System.Drawing.Size(40, 18);
            this.clickImagePrevMonth.TabIndex = 21;
            this.clickImagePrevMonth.TabStop = false;
            this.clickImagePrevMonth.Click += new System.EventHandler(this.clickImagePrevMonth_Click);
            // 
            // clickImageNextMonth
            // 
            this.clickImageNextMonth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.clickImageNextMonth.CanClick = true;
            this.clickImageNextMonth.Cursor = System.Windows.Forms.Cursors.Hand;
            this.clickImageNextMonth.Image = global::Kakeibo_cs.Properties.Resources.UcButtonNextMonth;
            this.clickImageNextMonth.Location = new System.Drawing.Point(382, 6);
            this.clickImageNextMonth.Name = "clickImageNextMonth";
            this.clickImageNextMonth.Size = new System.Drawing.Size(40, 18);
            this.clickImageNextMonth.TabIndex = 20;
            this.clickImageNextMonth.TabStop = false;
            this.clickImageNextMonth.Click += new System.EventHandler(this.clickImageNextMonth_Click);
            // 
            // headingLabelDate
            // 
            this.headingLabelDate.Location = new System.Drawing.Point(31, 8);
            this.headingLabelDate.Name = "headingLabelDate";
            this.headingLabelDate.Size = new System.Drawing.Size(201, 16);
            this.headingLabelDate.TabIndex = 19;
            this.headingLabelDate.TabStop = false;
            // 
            // panelDialyBox
            // 
            this.panelDialyBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDialyBox.BackColor = System.Drawing.Color.White;
            this.panelDialyBox.ContextMenuStrip = this.contextMenuStripDiary;
            this.panelDialyBox.Controls.Add(this.textBoxDiary);
            this.panelDialyBox.Location = new System.Drawing.Point(7, 27);
            this.panelDialyBox.Name = "panelDialyBox";
            this.panelDialyBox.Size = new System.Drawing.Size(514, 387);
            this.panelDialyBox.TabIndex = 18;
            // 
            // textBoxDiary
            // 
            this.textBoxDiary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxDiary.BackColor = System.Drawing.Color.FromArgb(255, 255, 245);
            this.textBoxDiary.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxDiary.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.textBoxDiary.DrawingOption = Sgry.Azuki.DrawingOption.HighlightsMatchedBracket;
            this.textBoxDiary.DrawsEolCode = false;
            this.textBoxDiary.DrawsFullWidthSpace = false;
            this.textBoxDiary.DrawsTab = false;
            this.textBoxDiary.FirstVisibleLine = 0;
            this.textBoxDiary.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            fontInfo1.Name = "MS UI Gothic";
            fontInfo1.Size = 9;
            fontInfo1.Style = System.Drawing.FontStyle.Regular;
            this.textBoxDiary.FontInfo = fontInfo1;
            this.textBoxDiary.ForeColor = System.Drawing.Color.Black;
            this.textBoxDiary.HighlightsCurrentLine = false;
            this.textBoxDiary.LeftMargin = 5;
            this.textBoxDiary.LinePadding = 4;
            this.textBoxDiary.Location = new System.Drawing.Point(1, 1);
            this.textBoxDiary.Name = "textBoxDiary";
            this.textBoxDiary.ShowsDirtBar = false;
            this.textBoxDiary.ShowsHScrollBar = false;
            this.textBoxDiary.ShowsLineNumber = false;
            this.textBoxDiary.Size = new System.Drawing.Size(512, 385);
            this.textBoxDiary.TabIndex = 2;
            this.textBoxDiary.TopMargin = 3;
            this.textBoxDiary.ViewType = Sgry.Azuki.ViewType.WrappedProportional;
            this.textBoxDiary.ViewWidth = 499;
            // 
            // clickImageDiaryList
            // 
            this.clickImageDiaryList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.clickImageDiaryList.CanClick = true;
            this.clickImageDiaryList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.clickImageDiaryList.Image = global::Kakeibo_cs.Properties.Resources.UcButtonList;
            this.clickImageDiaryList.Location = new System.Drawing.Point(428, 6);
            this.clickImageDiaryList.Name = "clickImageDiaryList";
            this.clickImageDiaryList.Size = new System.Drawing.Size(43, 18);
            this.clickImageDiaryList.TabIndex = 17;
            this.clickImageDiaryList.TabStop = false;
            // 
            // clickImageDelete
            // 
            this.clickImageDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.clickImageDelete.CanClick = true;
            this.clickImageDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.clickImageDelete.Image = global::Kakeibo_cs.Properties.Resources.UcButtonDelete;
            this.clickImageDelete.Location = new System.Drawing.Point(477, 6);
            this.clickImageDelete.Name = "clickImageDelete";
            this.clickImageDelete.Size = new System.Drawing.Size(43, 18);
            this.clickImageDelete.TabIndex = 16;
            this.clickImageDelete.TabStop = false;
            // 
            // clickImageNext
            // 
            this.clickImageNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.clickImageNext.CanClick = true;
            this.clickImageNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.clickImageNext.Image = global::Kakeibo_cs.Properties.Resources.UcButtonNext;
            this.clickImageNext.Location = new System.Drawing.Point(346, 6);
            this.clickImageNext.Name = "clickImageNext";
            this.clickImageNext.Size = new System.Drawing.Size(30, 18);
            this.clickImageNext.TabIndex = 15;
            this.clickImageNext.TabStop = false;
            // 
            // clickImagePrev
            // 
            this.clickImagePrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.clickImagePrev.CanClick = true;
            this.clickImagePrev.Cursor = System.Windows.Forms.Cursors.Hand;
            this.clickImagePrev.Image = global::Kakeibo_cs.Properties.Resources.UcButtonPrev;
            this.clickImagePrev.Location = new System.Drawing.Point(310, 6);
            this.clickImagePrev.Name = "clickImagePrev";
            this.clickImagePrev.Size = new System.Drawing.Size(30, 18);
            this.clickImagePrev.TabIndex = 14;
            this.clickImagePrev.TabStop = false;
            // 
            // labelError
            // 
            this.labelError.AutoSize = true;
            this.labelError.ForeColor = System.Drawing.Color.Crimson;
            this.labelError.Location = new System.Drawing.Point(12, 428);
            this.labelError.Name = "labelError";
            this.labelError.Size = new System.Drawing.Size(0, 12);
            this.labelError.TabIndex = 12;
            // 
            // pictureBoxDialyIcon
            // 
            this.pictureBoxDialyIcon.Image = global::Kakeibo_cs.Properties.Resources.DiaryLinkOpen;
            this.pictureBoxDialyIcon.Location = new System.Drawing.Point(9, 7);
            this.pictureBoxDialyIcon.Name = "pictureBoxDialyIcon";
            this.pictureBoxDialyIcon.Size = new System.Drawing.Size(20, 17);
            this.pictureBoxDialyIcon.TabIndex = 11;
            this.pictureBoxDialyIcon.TabStop = false;
            // 
            // UcDiary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.borderPanelSummary);
            this.Controls.Add(this.panelMain);
            this.Name = "UcDiary";
            this.Size = new System.Drawing.Size(716, 450);
            this.contextMenuStripDiary.ResumeLayout(false);
            this.borderPanelSummary.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clickImagePrevMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickImageNextMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.headingLabelDate)).EndInit();
            this.panelDialyBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.clickImageDiaryList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickImageDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickImageNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickImagePrev)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDialyIcon)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Kakeibo_cs.Component.RoundBorderPanel panelMain;
        private Kakeibo_cs.Component.ScrollPanel scrollPanelSummary;
        private System.Windows.Forms.PictureBox pictureBoxDialyIcon;
        private System.Windows.Forms.Label labelError;
        private Kakeibo_cs.Component.RoundBorderPanel borderPanelSummary;
        private Kakeibo_cs.Component.KakeiboClickImage clickImageNext;
        private Kakeibo_cs.Component.KakeiboClickImage clickImagePrev;
        private Kakeibo_cs.Component.KakeiboClickImage clickImageDelete;
        private Kakeibo_cs.Component.KakeiboClickImage clickImageDiaryList;
        private Kakeibo_cs.Component.BorderPanel panelDialyBox;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripDiary;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem切り取り;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemコピー;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem貼り付け;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem削除;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemすべて選択;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private Sgry.Azuki.WinForms.AzukiControl textBoxDiary;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem元に戻す;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemやり直し;
        private Kakeibo_cs.Component.HeadingLabel headingLabelDate;
        private Kakeibo_cs.Component.KakeiboClickImage clickImagePrevMonth;
        private Kakeibo_cs.Component.KakeiboClickImage clickImageNextMonth;
    }
}
