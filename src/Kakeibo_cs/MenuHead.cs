/*
 * Draws the header strip: a logo, a row of image buttons that switch pages through PageController,
 * and small icons that open web pages. The button in `selected` is the single highlighted one.
 * Each button's image is looked up by the key "HeadButton" plus its Tag, with "Enter" added for
 * hover and "Select" for the highlight. Hover handlers never touch the highlighted button, and
 * changeButtonMenu moves the highlight from the old button to the new one.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using CommonLib;
using Kakeibo_cs.Component;

namespace Kakeibo_cs {
	public class MenuHead : UserControl {
		private IContainer components;
		private PictureBox btnMenuKakeibo;
		private PictureBox btnMenuDiary;
		private PictureBox btnMenuSum;
		private Logo picLogo;
		private ClickImage picRakuten;
		private ClickImage picYahoo;
		private ClickImage picAmazon;
		private Panel panel1;
		private PictureBox btnMenuCreditView;
		private PictureBox btnMenuSetting;

		public MenuHead() {
			this.InitializeComponent();

			// 家計簿画面へ遷移
			this.changeButtonMenu(this.btnMenuKakeibo);

			// クリックイベント追加
			this.btnMenuKakeibo.Click += this.btnMenuKakeibo_Click; 
			this.btnMenuDiary.Click   += this.btnMenuDiary_Click;   
			this.btnMenuSum.Click     += this.btnMenuSum_Click;     
			this.btnMenuCreditView.Click += this.btnMenuCreditView_Click;
			this.btnMenuSetting.Click += this.btnMenuSetting_Click;
		}
		
		/// <summary>
		/// This is set in the constructor, so it is not null once the control exists, and
		/// btnMenu_MouseLeave relies on that.
		/// </summary>
		private PictureBox selected;

		/// <summary>
		/// The highlighted button is skipped so its Select image is not replaced. For example,
		/// hovering the button tagged "Diary" loads "HeadButtonDiaryEnter".
		/// </summary>
		private void btnMenu_MouseEnter(Object sender, EventArgs e) {
			var pic = (PictureBox)sender;
			if (this.selected == pic) {
				return;
			}
			var picName = "HeadButton" + pic.Tag + "Enter";
			pic.Image = (Bitmap)Resource.GetObject(picName);
			// The buttons sit 75 px apart but are 76 px wide, so neighbours overlap by 1 px.
			// Bringing the hovered one to the front shows its full edge.
			pic.BringToFront();
		}

		private void btnMenu_MouseLeave(Object sender, EventArgs e) {
			var pic = (PictureBox)sender;
			if (this.selected == pic) {
				return;
			}
			var picName = "HeadButton" + pic.Tag;
			pic.Image = (Bitmap)Resource.GetObject(picName);
			// Putting the highlighted button back in front lets it win the 1 px overlap again.
			this.selected.BringToFront();
		}

		/// <summary>
		/// The previous button is reset to its plain image first. Passing the already selected
		/// button resets it and then re-highlights it, so it stays selected.
		/// </summary>
		private void changeButtonMenu(PictureBox pic) {
			string picKey;
			if (this.selected != null) {
				picKey = "HeadButton" + this.selected.Tag;
				this.selected.Image = (Bitmap)Resource.GetObject(picKey);
			}

			picKey = "HeadButton" + pic.Tag + "Select";
			pic.Image      = (Bitmap)Resource.GetObject(picKey);
			pic.BringToFront();
			this.selected  = pic;
		}

		/// <summary>
		/// These public methods let other code move the highlight without triggering a page change.
		/// </summary>
		public void SelectButtonKakeibo() {
			this.changeButtonMenu(this.btnMenuKakeibo);
		}

		public void SelectButtonDiary() {
			this.changeButtonMenu(this.btnMenuDiary);
		}

		public void SelectButtonSetting() {
			this.changeButtonMenu(this.btnMenuSetting);
		}

		private void btnMenuKakeibo_Click(Object sender, EventArgs e) {
			this.changeButtonMenu(this.btnMenuKakeibo);
			PageController.ShowUcKakeibo();
		}

		private void btnMenuDiary_Click(Object sender, EventArgs e) {
			this.changeButtonMenu(this.btnMenuDiary);
			PageController.ShowUcDiary();
		}

		private void btnMenuSum_Click(Object sender, EventArgs e) {
			this.changeButtonMenu(this.btnMenuSum);
			PageController.ShowUcSum();
		}

		private void btnMenuCreditView_Click(Object sender, EventArgs e) {
			this.changeButtonMenu(this.btnMenuCreditView);
			PageController.ShowUcCreditView();
		}

		private void btnMenuFixedCost_Click(Object sender, EventArgs e) {
			PageController.ShowUcAutoInput();
		}
		
		private void btnMenuSetting_Click(Object sender, EventArgs e) {
			PageController.ShowUcSetting();
		}

		private void picRakuten_Click(Object sender, EventArgs e) {
			this.openBrowser("http://hb.afl.rakuten.co.jp/hgc/AFFILIATE_ID/?pc=http%3a%2f%2fwww.rakuten.co.jp%2f%3fscid%3daf_link_urltxt&amp;m=http%3a%2f%2fm.rakuten.co.jp");
	    }
	    private void picYahoo_Click(Object sender, EventArgs e) {
		    this.openBrowser("http://atq.ck.valuecommerce.com/servlet/atq/referral?sid=SITE_ID&pid=PROGRAM_ID&vcptn=PATTERN_ID&vc_url=http%3A%2F%2Fauctions.yahoo.co.jp%2F");
	    }
	    private void picAmazon_Click(Object sender, EventArgs e) {
		    this.openBrowser("http://www.amazon.co.jp/?_encoding=UTF8&camp=247&creative=7399&linkCode=ur2&tag=AFFILIATE_TAG");
	    }

		private void openBrowser(string url) {
			Process.Start(url);
		}

		/// <summary>
		/// The new-version mark is forwarded to the logo.
		/// </summary>
		internal void setExistNewVersion() {
			this.picLogo.setExistNewVersion();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && this.components != null) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Each button's Tag must match the middle of its resource keys. The link panel is anchored
		/// right, so it follows the right edge when the header is resized.
		/// </summary>
		private void InitializeComponent() {
			this.btnMenuKakeibo    = new PictureBox();
			this.btnMenuDiary      = new PictureBox();
			this.btnMenuSum        = new PictureBox();
			this.picLogo           = new Logo();
			this.picRakuten        = new ClickImage();
			this.picYahoo          = new ClickImage();
			this.picAmazon         = new ClickImage();
			this.panel1            = new Panel();
			this.btnMenuCreditView = new PictureBox();
			this.btnMenuSetting    = new PictureBox();
			((ISupportInitialize)this.btnMenuKakeibo).BeginInit();
			((ISupportInitialize)this.btnMenuDiary).BeginInit();
			((ISupportInitialize)this.btnMenuSum).BeginInit();
			((ISupportInitialize)this.picLogo).BeginInit();
			((ISupportInitialize)this.picRakuten).BeginInit();
			((ISupportInitialize)this.picYahoo).BeginInit();
			((ISupportInitialize)this.picAmazon).BeginInit();
			this.panel1.SuspendLayout();
			((ISupportInitialize)this.btnMenuCreditView).BeginInit();
			((ISupportInitialize)this.btnMenuSetting).BeginInit();
			this.SuspendLayout();

			// btnMenuKakeibo
			this.btnMenuKakeibo.BackgroundImage = Properties.Resources.HeadButtonKakeibo;
			this.btnMenuKakeibo.Cursor          = Cursors.Hand;
			this.btnMenuKakeibo.Location        = new Point(186, 15);
			this.btnMenuKakeibo.Name            = "btnMenuKakeibo";
			this.btnMenuKakeibo.Size            = new Size(76, 22);
			this.btnMenuKakeibo.SizeMode        = PictureBoxSizeMode.AutoSize;
			this.btnMenuKakeibo.TabIndex        = 9;
			this.btnMenuKakeibo.TabStop         = false;
			this.btnMenuKakeibo.Tag             = "Kakeibo";
			this.btnMenuKakeibo.MouseEnter     += this.btnMenu_MouseEnter;
			this.btnMenuKakeibo.MouseLeave     += this.btnMenu_MouseLeave;

			// btnMenuDiary
			this.btnMenuDiary.BackgroundImage = Properties.Resources.HeadButtonDiary;
			this.btnMenuDiary.Cursor          = Cursors.Hand;
			this.btnMenuDiary.Location        = new Point(261, 15);
			this.btnMenuDiary.Name            = "btnMenuDiary";
			this.btnMenuDiary.Size            = new Size(76, 22);
			this.btnMenuDiary.SizeMode        = PictureBoxSizeMode.AutoSize;
			this.btnMenuDiary.TabIndex        = 7;
			this.btnMenuDiary.TabStop         = false;
			this.btnMenuDiary.Tag             = "Diary";
			this.btnMenuDiary.MouseEnter     += this.btnMenu_MouseEnter;
			this.btnMenuDiary.MouseLeave     += this.btnMenu_MouseLeave;

			// btnMenuSum
			this.btnMenuSum.BackgroundImage = Properties.Resources.HeadButtonSum;
			this.btnMenuSum.Cursor          = Cursors.Hand;
			this.btnMenuSum.Location        = new Point(336, 15);
			this.btnMenuSum.Name            = "btnMenuSum";
			this.btnMenuSum.Size            = new Size(76, 22);
			this.btnMenuSum.SizeMode        = PictureBoxSizeMode.AutoSize;
			this.btnMenuSum.TabIndex        = 6;
			this.btnMenuSum.TabStop         = false;
			this.btnMenuSum.Tag             = "Sum";
			this.btnMenuSum.MouseEnter     += this.btnMenu_MouseEnter;
			this.btnMenuSum.MouseLeave     += this.btnMenu_MouseLeave;

			// picLogo
			this.picLogo.Cursor   = Cursors.Hand;
			this.picLogo.Image    = Properties.Resources.logo;
			this.picLogo.Location = new Point(21, 3);
			this.picLogo.Name     = "picLogo";
			this.picLogo.Size     = new Size(140, 45);
			this.picLogo.SizeMode = PictureBoxSizeMode.AutoSize;
			this.picLogo.TabIndex = 5;
			this.picLogo.TabStop  = false;

			// picRakuten
			this.picRakuten.Cursor   = Cursors.Hand;
			this.picRakuten.Image    = Properties.Resources.faviconRakuten;
			this.picRakuten.Location = new Point(3, 3);
			this.picRakuten.Name     = "picRakuten";
			this.picRakuten.Size     = new Size(16, 16);
			this.picRakuten.TabIndex = 10;
			this.picRakuten.TabStop  = false;
			this.picRakuten.Click   += this.picRakuten_Click;

			// picYahoo
			this.picYahoo.Cursor   = Cursors.Hand;
			this.picYahoo.Image    = Properties.Resources.faviconYahoo;
			this.picYahoo.Location = new Point(22, 3);
			this.picYahoo.Name     = "picYahoo";
			this.picYahoo.Size     = new Size(16, 16);
			this.picYahoo.TabIndex = 11;
			this.picYahoo.TabStop  = false;
			this.picYahoo.Click   += this.picYahoo_Click;

			// picAmazon
			this.picAmazon.Cursor   = Cursors.Hand;
			this.picAmazon.Image    = Properties.Resources.faviconAmazon;
			this.picAmazon.Location = new Point(41, 3);
			this.picAmazon.Name     = "picAmazon";
			this.picAmazon.Size     = new Size(16, 16);
			this.picAmazon.TabIndex = 12;
			this.picAmazon.TabStop  = false;
			this.picAmazon.Click   += this.picAmazon_Click;

			// panel1
			this.panel1.Anchor    = AnchorStyles.Right;
			this.panel1.BackColor = Color.FromArgb(234, 238, 255);
			this.panel1.Controls.Add(this.picRakuten);
			this.panel1.Controls.Add(this.picAmazon);
			this.panel1.Controls.Add(this.picYahoo);
			this.panel1.Location  = new Point(638, 15);
			this.panel1.Name      = "panel1";
			this.panel1.Size      = new Size(60, 22);
			this.panel1.TabIndex  = 13;

			// btnMenuCreditView
			this.btnMenuCreditView.BackgroundImage = Properties.Resources.HeadButtonCreditView;
			this.btnMenuCreditView.Cursor          = Cursors.Hand;
			this.btnMenuCreditView.Location        = new Point(411, 15);
			this.btnMenuCreditView.Name            = "btnMenuCreditView";
			this.btnMenuCreditView.Size            = new Size(76, 22);
			this.btnMenuCreditView.SizeMode        = PictureBoxSizeMode.AutoSize;
			this.btnMenuCreditView.TabIndex        = 14;
			this.btnMenuCreditView.TabStop         = false;
			this.btnMenuCreditView.Tag             = "CreditView";
			this.btnMenuCreditView.MouseEnter     += this.btnMenu_MouseEnter;
			this.btnMenuCreditView.MouseLeave     += this.btnMenu_MouseLeave;

			// btnMenuSetting
			this.btnMenuSetting.BackgroundImage = Properties.Resources.HeadButtonSetting;
			this.btnMenuSetting.Cursor          = Cursors.Hand;
			this.btnMenuSetting.Location        = new Point(486, 15);
			this.btnMenuSetting.Name            = "btnMenuSetting";
			this.btnMenuSetting.Size            = new Size(76, 22);
			this.btnMenuSetting.SizeMode        = PictureBoxSizeMode.AutoSize;
			this.btnMenuSetting.TabIndex        = 15;
			this.btnMenuSetting.TabStop         = false;
			this.btnMenuSetting.Tag             = "Setting";
			this.btnMenuSetting.MouseEnter     += this.btnMenu_MouseEnter;
			this.btnMenuSetting.MouseLeave     += this.btnMenu_MouseLeave;

			// MenuHead
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode       = AutoScaleMode.Font;
			this.BackColor           = SystemColors.Window;
			this.Controls.Add(this.btnMenuSetting);
			this.Controls.Add(this.btnMenuCreditView);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.btnMenuKakeibo);
			this.Controls.Add(this.btnMenuDiary);
			this.Controls.Add(this.btnMenuSum);
			this.Controls.Add(this.picLogo);
			this.DoubleBuffered      = true;
			this.Name                = "MenuHead";
			this.Size                = new Size(716, 50);
			((ISupportInitialize)this.btnMenuKakeibo).EndInit();
			((ISupportInitialize)this.btnMenuDiary).EndInit();
			((ISupportInitialize)this.btnMenuSum).EndInit();
			((ISupportInitialize)this.picLogo).EndInit();
			((ISupportInitialize)this.picRakuten).EndInit();
			((ISupportInitialize)this.picYahoo).EndInit();
			((ISupportInitialize)this.picAmazon).EndInit();
			this.panel1.ResumeLayout(false);
			((ISupportInitialize)this.btnMenuCreditView).EndInit();
			((ISupportInitialize)this.btnMenuSetting).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
