namespace Kakeibo_cs
{
    partial class UcCreditView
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.clickImageNextMonth = new Kakeibo_cs.Component.ClickImage();
            this.clickImagePrevMonth = new Kakeibo_cs.Component.ClickImage();
            this.fPanelLeftMenu = new System.Windows.Forms.FlowLayoutPanel();
            this.fPanelCreditListFrame = new System.Windows.Forms.FlowLayoutPanel();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.scrollPanelCreditList = new Kakeibo_cs.Component.ScrollPanel();
            this.fPanelMonthList = new System.Windows.Forms.FlowLayoutPanel();
            this.panelMonthListHead = new System.Windows.Forms.Panel();
            this.borderPanelNotYetConfirm = new Kakeibo_cs.Component.RoundBorderPanel();
            this.checkBoxNotYetConfirmOnly = new System.Windows.Forms.CheckBox();
            this.panelDgv = new Kakeibo_cs.Component.RoundBorderPanel();
            this.labelCardName = new System.Windows.Forms.Label();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.labelConfirmTotal = new System.Windows.Forms.Label();
            this.labelNotYetConfirmTotal = new System.Windows.Forms.Label();
            this.labelTotal = new System.Windows.Forms.Label();
            this.borderPanelMonthStamp = new Kakeibo_cs.Component.RoundBorderPanel();
            this.labelBetween = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.clickImageNextMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickImagePrevMonth)).BeginInit();
            this.fPanelLeftMenu.SuspendLayout();
            this.fPanelCreditListFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.fPanelMonthList.SuspendLayout();
            this.panelMonthListHead.SuspendLayout();
            this.borderPanelNotYetConfirm.SuspendLayout();
            this.panelDgv.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 0;
            this.toolTip1.AutoPopDelay = 0;
            this.toolTip1.InitialDelay = 0;
            this.toolTip1.ReshowDelay = 0;
            this.toolTip1.UseAnimation = false;
            this.toolTip1.UseFading = false;
            // 
            // clickImageNextMonth
            // 
            this.clickImageNextMonth.Cursor = System.Windows.Forms.Cursors.Hand;
            this.clickImageNextMonth.Image = global::Kakeibo_cs.Properties.Resources.ButtonNext;
            this.clickImageNextMonth.Location = new System.Drawing.Point(158, 5);
            this.clickImageNextMonth.Name = "clickImageNextMonth";
            this.clickImageNextMonth.Size = new System.Drawing.Size(15, 15);
            this.clickImageNextMonth.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.clickImageNextMonth.TabIndex = 10;
            this.clickImageNextMonth.TabStop = false;
            this.toolTip1.SetToolTip(this.clickImageNextMonth, "翌月へ");
            this.clickImageNextMonth.Click += new System.EventHandler(this.clickImageNextMonth_Click);
            // 
            // clickImagePrevMonth
            // 
            this.clickImagePrevMonth.Cursor = System.Windows.Forms.Cursors.Hand;
            this.clickImagePrevMonth.Image = global::Kakeibo_cs.Properties.Resources.ButtonPrev;
            this.clickImagePrevMonth.Location = new System.Drawing.Point(137, 5);
            this.clickImagePrevMonth.Name = "clickImagePrevMonth";
            this.clickImagePrevMonth.Size = new System.Drawing.Size(15, 15);
            this.clickImagePrevMonth.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.clickImagePrevMonth.TabIndex = 8;
            this.clickImagePrevMonth.TabStop = false;
            this.toolTip1.SetToolTip(this.clickImagePrevMonth, "前月へ");
            this.clickImagePrevMonth.Click += new System.EventHandler(this.clickImagePrevMonth_Click);
            // 
            // fPanelLeftMenu
            // 
            this.fPanelLeftMenu.Controls.Add(this.fPanelCreditListFrame);
            this.fPanelLeftMenu.Controls.Add(this.fPanelMonthList);
            this.fPanelLeftMenu.Controls.Add(this.borderPanelNotYetConfirm);
            this.fPanelLeftMenu.Location = new System.Drawing.Point(0, 0);
            this.fPanelLeftMenu.Name = "fPanelLeftMenu";
            this.fPanelLeftMenu.Size = new System.Drawing.Size(180, 450);
            this.fPanelLeftMenu.TabIndex = 9;
            // 
            // fPanelCreditListFrame
            // 
            this.fPanelCreditListFrame.AutoSize = true;
            this.fPanelCreditListFrame.BackColor = System.Drawing.Color.FromArgb(243, 243, 243);
            this.fPanelCreditListFrame.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.fPanelCreditListFrame.Controls.Add(this.pictureBox6);
            this.fPanelCreditListFrame.Controls.Add(this.scrollPanelCreditList);
            this.fPanelCreditListFrame.Location = new System.Drawing.Point(0, 0);
            this.fPanelCreditListFrame.Margin = new System.Windows.Forms.Padding(0);
            this.fPanelCreditListFrame.MaximumSize = new System.Drawing.Size(0, 280);
            this.fPanelCreditListFrame.MinimumSize = new System.Drawing.Size(180, 40);
            this.fPanelCreditListFrame.Name = "fPanelCreditListFrame";
            this.fPanelCreditListFrame.Size = new System.Drawing.Size(180, 50);
            this.fPanelCreditListFrame.TabIndex = 3;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = global::Kakeibo_cs.Properties.Resources.CreditHead;
            this.pictureBox6.Location = new System.Drawing.Point(0, 0);
            this.pictureBox6.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(180, 25);
            this.pictureBox6.TabIndex = 0;
            this.pictureBox6.TabStop = false;
            // 
            // scrollPanelCreditList
            // 
            this.scrollPanelCreditList.AutoScroll = true;
            this.scrollPanelCreditList.AutoSize = true;
            this.scrollPanelCreditList.Location = new System.Drawing.Point(1, 29);
            this.scrollPanelCreditList.Margin = new System.Windows.Forms.Padding(1);
            this.scrollPanelCreditList.MaximumSize = new System.Drawing.Size(178, 200);
            this.scrollPanelCreditList.MinimumSize = new System.Drawing.Size(178, 20);
            this.scrollPanelCreditList.Name = "scrollPanelCreditList";
            this.scrollPanelCreditList.Size = new System.Drawing.Size(178, 20);
            this.scrollPanelCreditList.TabIndex = 1;
            // 
            // fPanelMonthList
            // 
            this.fPanelMonthList.AutoSize = true;
            this.fPanelMonthList.BackColor = System.Drawing.Color.FromArgb(243, 243, 243);
            this.fPanelMonthList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.fPanelMonthList.Controls.Add(this.panelMonthListHead);
            this.fPanelMonthList.Location = new System.Drawing.Point(0, 58);
            this.fPanelMonthList.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.fPanelMonthList.MinimumSize = new System.Drawing.Size(180, 40);
            this.fPanelMonthList.Name = "fPanelMonthList";
            this.fPanelMonthList.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.fPanelMonthList.Size = new System.Drawing.Size(180, 40);
            this.fPanelMonthList.TabIndex = 4;
            // 
            // panelMonthListHead
            // 
            this.panelMonthListHead.BackgroundImage = global::Kakeibo_cs.Properties.Resources.MoneyUseChange;
            this.panelMonthListHead.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelMonthListHead.Controls.Add(this.clickImageNextMonth);
            this.panelMonthListHead.Controls.Add(this.clickImagePrevMonth);
            this.panelMonthListHead.Location = new System.Drawing.Point(0, 0);
            this.panelMonthListHead.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.panelMonthListHead.Name = "panelMonthListHead";
            this.panelMonthListHead.Size = new System.Drawing.Size(180, 25);
            this.panelMonthListHead.TabIndex = 9;
            // 
            // borderPanelNotYetConfirm
            // 
            this.borderPanelNotYetConfirm.BackColor = System.Drawing.Color.FromArgb(243, 243, 243);
            this.borderPanelNotYetConfirm.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.borderPanelNotYetConfirm.Controls.Add(this.checkBoxNotYetConfirmOnly);
            this.borderPanelNotYetConfirm.Location = new System.Drawing.Point(0, 106);
            this.borderPanelNotYetConfirm.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.borderPanelNotYetConfirm.Name = "borderPanelNotYetConfirm";
            this.borderPanelNotYetConfirm.Size = new System.Drawing.Size(180, 25);
            this.borderPanelNotYetConfirm.TabIndex = 5;
            // 
            // checkBoxNotYetConfirmOnly
            // 
            this.checkBoxNotYetConfirmOnly.AutoSize = true;
            this.checkBoxNotYetConfirmOnly.Location = new System.Drawing.Point(4, 6);
            this.checkBoxNotYetConfirmOnly.Name = "checkBoxNotYetConfirmOnly";
            this.checkBoxNotYetConfirmOnly.Size = new System.Drawing.Size(122, 16);
            this.checkBoxNotYetConfirmOnly.TabIndex = 0;
            this.checkBoxNotYetConfirmOnly.Text = "未確認だけ表示する";
            this.checkBoxNotYetConfirmOnly.UseVisualStyleBackColor = true;
            // 
            // panelDgv
            // 
            this.panelDgv.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDgv.BackColor = System.Drawing.Color.FromArgb(244, 235, 196);
            this.panelDgv.BorderColor = System.Drawing.Color.FromArgb(233, 209, 163);
            this.panelDgv.Controls.Add(this.labelCardName);
            this.panelDgv.Controls.Add(this.pictureBox5);
            this.panelDgv.Controls.Add(this.pictureBox4);
            this.panelDgv.Controls.Add(this.labelConfirmTotal);
            this.panelDgv.Controls.Add(this.labelNotYetConfirmTotal);
            this.panelDgv.Controls.Add(this.labelTotal);
            this.panelDgv.Controls.Add(this.borderPanelMonthStamp);
            this.panelDgv.Controls.Add(this.labelBetween);
            this.panelDgv.Controls.Add(this.pictureBox3);
            this.panelDgv.Controls.Add(this.pictureBox2);
            this.panelDgv.Controls.Add(this.pictureBox1);
            this.panelDgv.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panelDgv.Location = new System.Drawing.Point(186, 0);
            this.panelDgv.Name = "panelDgv";
            this.panelDgv.Size = new System.Drawing.Size(530, 450);
            this.panelDgv.TabIndex = 6;
            // 
            // labelCardName
            // 
            this.labelCardName.AutoEllipsis = true;
            this.labelCardName.Location = new System.Drawing.Point(75, 10);
            this.labelCardName.Name = "labelCardName";
            this.labelCardName.Size = new System.Drawing.Size(100, 12);
            this.labelCardName.TabIndex = 27;
            this.labelCardName.Text = "label1";
            // 
            // pictureBox5
            // 
            this.pictureBox5.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBox5.Image = global::Kakeibo_cs.Properties.Resources.CreditBetween;
            this.pictureBox5.Location = new System.Drawing.Point(182, 6);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(63, 20);
            this.pictureBox5.TabIndex = 26;
            this.pictureBox5.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::Kakeibo_cs.Properties.Resources.CreditCardName;
            this.pictureBox4.Location = new System.Drawing.Point(5, 6);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(63, 20);
            this.pictureBox4.TabIndex = 25;
            this.pictureBox4.TabStop = false;
            // 
            // labelConfirmTotal
            // 
            this.labelConfirmTotal.BackColor = System.Drawing.Color.White;
            this.labelConfirmTotal.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelConfirmTotal.Location = new System.Drawing.Point(379, 33);
            this.labelConfirmTotal.Margin = new System.Windows.Forms.Padding(0);
            this.labelConfirmTotal.Name = "labelConfirmTotal";
            this.labelConfirmTotal.Size = new System.Drawing.Size(62, 15);
            this.labelConfirmTotal.TabIndex = 21;
            this.labelConfirmTotal.Text = "label2";
            this.labelConfirmTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelNotYetConfirmTotal
            // 
            this.labelNotYetConfirmTotal.BackColor = System.Drawing.Color.White;
            this.labelNotYetConfirmTotal.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelNotYetConfirmTotal.Location = new System.Drawing.Point(228, 33);
            this.labelNotYetConfirmTotal.Margin = new System.Windows.Forms.Padding(0);
            this.labelNotYetConfirmTotal.Name = "labelNotYetConfirmTotal";
            this.labelNotYetConfirmTotal.Size = new System.Drawing.Size(62, 15);
            this.labelNotYetConfirmTotal.TabIndex = 20;
            this.labelNotYetConfirmTotal.Text = "label2";
            this.labelNotYetConfirmTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelTotal
            // 
            this.labelTotal.BackColor = System.Drawing.Color.White;
            this.labelTotal.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelTotal.Location = new System.Drawing.Point(77, 33);
            this.labelTotal.Margin = new System.Windows.Forms.Padding(0);
            this.labelTotal.Name = "labelTotal";
            this.labelTotal.Size = new System.Drawing.Size(62, 15);
            this.labelTotal.TabIndex = 19;
            this.labelTotal.Text = "label2";
            this.labelTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // borderPanelMonthStamp
            // 
            this.borderPanelMonthStamp.BackColor = System.Drawing.Color.White;
            this.borderPanelMonthStamp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.borderPanelMonthStamp.BorderColor = System.Drawing.Color.FromArgb(233, 209, 163);
            this.borderPanelMonthStamp.Location = new System.Drawing.Point(473, 13);
            this.borderPanelMonthStamp.Name = "borderPanelMonthStamp";
            this.borderPanelMonthStamp.Size = new System.Drawing.Size(35, 36);
            this.borderPanelMonthStamp.TabIndex = 15;
            // 
            // labelBetween
            // 
            this.labelBetween.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelBetween.ForeColor = System.Drawing.Color.FromArgb(108, 47, 17);
            this.labelBetween.Location = new System.Drawing.Point(248, 10);
            this.labelBetween.Name = "labelBetween";
            this.labelBetween.Size = new System.Drawing.Size(196, 12);
            this.labelBetween.TabIndex = 1;
            this.labelBetween.Text = "2012年12月28日～12月31日利用";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::Kakeibo_cs.Properties.Resources.CreditConfirmTotal;
            this.pictureBox3.Location = new System.Drawing.Point(307, 30);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(137, 20);
            this.pictureBox3.TabIndex = 24;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::Kakeibo_cs.Properties.Resources.CreditNotYetConfirm;
            this.pictureBox2.Location = new System.Drawing.Point(156, 30);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(137, 20);
            this.pictureBox2.TabIndex = 23;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Kakeibo_cs.Properties.Resources.CreditTotal;
            this.pictureBox1.Location = new System.Drawing.Point(5, 30);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(137, 20);
            this.pictureBox1.TabIndex = 22;
            this.pictureBox1.TabStop = false;
            // 
            // UcCreditView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.fPanelLeftMenu);
            this.Controls.Add(this.panelDgv);
            this.Name = "UcCreditView";
            this.Size = new System.Drawing.Size(716, 450);
            ((System.ComponentModel.ISupportInitialize)(this.clickImageNextMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clickImagePrevMonth)).EndInit();
            this.fPanelLeftMenu.ResumeLayout(false);
            this.fPanelLeftMenu.PerformLayout();
            this.fPanelCreditListFrame.ResumeLayout(false);
            this.fPanelCreditListFrame.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.fPanelMonthList.ResumeLayout(false);
            this.panelMonthListHead.ResumeLayout(false);
            this.panelMonthListHead.PerformLayout();
            this.borderPanelNotYetConfirm.ResumeLayout(false);
            this.borderPanelNotYetConfirm.PerformLayout();
            this.panelDgv.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        private Kakeibo_cs.Component.RoundBorderPanel panelDgv;
        private System.Windows.Forms.Label labelBetween;
        private Kakeibo_cs.Component.RoundBorderPanel borderPanelMonthStamp;
        private System.Windows.Forms.ToolTip toolTip1;
        private Kakeibo_cs.Component.ClickImage clickImageNextMonth;
        private Kakeibo_cs.Component.ClickImage clickImagePrevMonth;
        private System.Windows.Forms.FlowLayoutPanel fPanelLeftMenu;
        private System.Windows.Forms.FlowLayoutPanel fPanelMonthList;
        private System.Windows.Forms.Label labelTotal;
        private System.Windows.Forms.Label labelConfirmTotal;
        private System.Windows.Forms.Label labelNotYetConfirmTotal;
        private System.Windows.Forms.Panel panelMonthListHead;
        private Kakeibo_cs.Component.RoundBorderPanel borderPanelNotYetConfirm;
        private System.Windows.Forms.CheckBox checkBoxNotYetConfirmOnly;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label labelCardName;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox6;
        private Kakeibo_cs.Component.ScrollPanel scrollPanelCreditList;
        private System.Windows.Forms.FlowLayoutPanel fPanelCreditListFrame;
    }
}
