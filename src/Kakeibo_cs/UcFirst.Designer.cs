namespace Kakeibo_cs {
	partial class UcFirst {
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing) {
			if( disposing && (components != null) ) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナーで生成されたコード

		/// <summary> 
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.roundBorderPanel1 = new Kakeibo_cs.Component.RoundBorderPanel();
			this.fPanelUsers = new Kakeibo_cs.Component.ScrollPanel();
			this.picDashedLine3 = new System.Windows.Forms.PictureBox();
			this.picLogo = new Kakeibo_cs.Component.Logo();
			this.picDashedLine2 = new System.Windows.Forms.PictureBox();
			this.picLogin = new Kakeibo_cs.Component.SelectImage();
			this.label2 = new System.Windows.Forms.Label();
			this.picCreateUser = new Kakeibo_cs.Component.SelectImage();
			this.label1 = new System.Windows.Forms.Label();
			this.picSelectMessage = new System.Windows.Forms.PictureBox();
			this.picAllDelete = new Kakeibo_cs.Component.SelectImage();
			this.picDeleteUser = new Kakeibo_cs.Component.SelectImage();
			this.labelCompany = new Kakeibo_cs.Component.ALinkLabel();
			this.labelVersion = new System.Windows.Forms.Label();
			this.picDashedLine1 = new System.Windows.Forms.PictureBox();
			this.roundBorderPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picDashedLine3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picDashedLine2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picLogin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picCreateUser)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picSelectMessage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picAllDelete)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picDeleteUser)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picDashedLine1)).BeginInit();
			this.SuspendLayout();
			// 
			// roundBorderPanel1
			// 
			this.roundBorderPanel1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.roundBorderPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(248)))), ((int)(((byte)(235)))));
			this.roundBorderPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(209)))), ((int)(((byte)(163)))));
			this.roundBorderPanel1.Controls.Add(this.fPanelUsers);
			this.roundBorderPanel1.Controls.Add(this.picDashedLine3);
			this.roundBorderPanel1.Controls.Add(this.picLogo);
			this.roundBorderPanel1.Controls.Add(this.picDashedLine2);
			this.roundBorderPanel1.Controls.Add(this.picLogin);
			this.roundBorderPanel1.Controls.Add(this.label2);
			this.roundBorderPanel1.Controls.Add(this.picCreateUser);
			this.roundBorderPanel1.Controls.Add(this.label1);
			this.roundBorderPanel1.Controls.Add(this.picSelectMessage);
			this.roundBorderPanel1.Controls.Add(this.picAllDelete);
			this.roundBorderPanel1.Controls.Add(this.picDeleteUser);
			this.roundBorderPanel1.Controls.Add(this.labelCompany);
			this.roundBorderPanel1.Controls.Add(this.labelVersion);
			this.roundBorderPanel1.Controls.Add(this.picDashedLine1);
			this.roundBorderPanel1.Location = new System.Drawing.Point(1, 1);
			this.roundBorderPanel1.Name = "roundBorderPanel1";
			this.roundBorderPanel1.Size = new System.Drawing.Size(400, 350);
			this.roundBorderPanel1.TabIndex = 20;
			// 
			// fPanelUsers
			// 
			this.fPanelUsers.AutoScroll = true;
			this.fPanelUsers.BackColor = System.Drawing.Color.Transparent;
			this.fPanelUsers.Location = new System.Drawing.Point(71, 183);
			this.fPanelUsers.Name = "fPanelUsers";
			this.fPanelUsers.Size = new System.Drawing.Size(244, 93);
			this.fPanelUsers.TabIndex = 1;
			// 
			// picDashedLine3
			// 
			this.picDashedLine3.BackgroundImage = global::Kakeibo_cs.Properties.Resources.dashedLine;
			this.picDashedLine3.Location = new System.Drawing.Point(58, 282);
			this.picDashedLine3.Name = "picDashedLine3";
			this.picDashedLine3.Size = new System.Drawing.Size(270, 1);
			this.picDashedLine3.TabIndex = 19;
			this.picDashedLine3.TabStop = false;
			// 
			// picLogo
			// 
			this.picLogo.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picLogo.Image = global::Kakeibo_cs.Properties.Resources.logo;
			this.picLogo.Location = new System.Drawing.Point(123, 41);
			this.picLogo.Name = "picLogo";
			this.picLogo.Size = new System.Drawing.Size(140, 45);
			this.picLogo.TabIndex = 0;
			this.picLogo.TabStop = false;
			// 
			// picDashedLine2
			// 
			this.picDashedLine2.BackgroundImage = global::Kakeibo_cs.Properties.Resources.dashedLine;
			this.picDashedLine2.Location = new System.Drawing.Point(58, 147);
			this.picDashedLine2.Name = "picDashedLine2";
			this.picDashedLine2.Size = new System.Drawing.Size(270, 1);
			this.picDashedLine2.TabIndex = 18;
			this.picDashedLine2.TabStop = false;
			// 
			// picLogin
			// 
			this.picLogin.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picLogin.Image = global::Kakeibo_cs.Properties.Resources.firstUserButtonLoginDisable;
			this.picLogin.Location = new System.Drawing.Point(62, 126);
			this.picLogin.MouseEnterImage = global::Kakeibo_cs.Properties.Resources.firstUserButtonLogin;
			this.picLogin.Name = "picLogin";
			this.picLogin.NormalImage = global::Kakeibo_cs.Properties.Resources.firstUserButtonLoginDisable;
			this.picLogin.Selected = false;
			this.picLogin.SelectedImage = global::Kakeibo_cs.Properties.Resources.firstUserButtonLogin;
			this.picLogin.Size = new System.Drawing.Size(81, 17);
			this.picLogin.TabIndex = 5;
			this.picLogin.TabStop = false;
			this.picLogin.Click += new System.EventHandler(this.picLogin_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(204, 315);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(102, 12);
			this.label2.TabIndex = 17;
			this.label2.Text = "All rights reserved.";
			// 
			// picCreateUser
			// 
			this.picCreateUser.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picCreateUser.Image = global::Kakeibo_cs.Properties.Resources.firstUserButtonNewDisable;
			this.picCreateUser.Location = new System.Drawing.Point(153, 126);
			this.picCreateUser.MouseEnterImage = global::Kakeibo_cs.Properties.Resources.firstUserButtonNew;
			this.picCreateUser.Name = "picCreateUser";
			this.picCreateUser.NormalImage = global::Kakeibo_cs.Properties.Resources.firstUserButtonNewDisable;
			this.picCreateUser.Selected = false;
			this.picCreateUser.SelectedImage = global::Kakeibo_cs.Properties.Resources.firstUserButtonNew;
			this.picCreateUser.Size = new System.Drawing.Size(81, 17);
			this.picCreateUser.TabIndex = 11;
			this.picCreateUser.TabStop = false;
			this.picCreateUser.Click += new System.EventHandler(this.picCreateUser_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(93, 315);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 12);
			this.label1.TabIndex = 16;
			this.label1.Text = "Copyright";
			// 
			// picSelectMessage
			// 
			this.picSelectMessage.Cursor = System.Windows.Forms.Cursors.Default;
			this.picSelectMessage.Image = global::Kakeibo_cs.Properties.Resources.FirstMessageSelectUser;
			this.picSelectMessage.Location = new System.Drawing.Point(71, 159);
			this.picSelectMessage.Name = "picSelectMessage";
			this.picSelectMessage.Size = new System.Drawing.Size(228, 20);
			this.picSelectMessage.TabIndex = 10;
			this.picSelectMessage.TabStop = false;
			// 
			// picAllDelete
			// 
			this.picAllDelete.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picAllDelete.Image = global::Kakeibo_cs.Properties.Resources.firstUserButtonAllDeleteDisable;
			this.picAllDelete.Location = new System.Drawing.Point(245, 98);
			this.picAllDelete.MouseEnterImage = global::Kakeibo_cs.Properties.Resources.firstUserButtonAllDelete;
			this.picAllDelete.Name = "picAllDelete";
			this.picAllDelete.NormalImage = global::Kakeibo_cs.Properties.Resources.firstUserButtonAllDeleteDisable;
			this.picAllDelete.Selected = false;
			this.picAllDelete.SelectedImage = global::Kakeibo_cs.Properties.Resources.firstUserButtonAllDelete;
			this.picAllDelete.Size = new System.Drawing.Size(81, 17);
			this.picAllDelete.TabIndex = 15;
			this.picAllDelete.TabStop = false;
			this.picAllDelete.Visible = false;
			this.picAllDelete.Click += new System.EventHandler(this.picAllDelete_Click);
			// 
			// picDeleteUser
			// 
			this.picDeleteUser.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picDeleteUser.Image = global::Kakeibo_cs.Properties.Resources.firstUserButtonDeleteDisable;
			this.picDeleteUser.Location = new System.Drawing.Point(245, 126);
			this.picDeleteUser.MouseEnterImage = global::Kakeibo_cs.Properties.Resources.firstUserButtonDelete;
			this.picDeleteUser.Name = "picDeleteUser";
			this.picDeleteUser.NormalImage = global::Kakeibo_cs.Properties.Resources.firstUserButtonDeleteDisable;
			this.picDeleteUser.Selected = false;
			this.picDeleteUser.SelectedImage = global::Kakeibo_cs.Properties.Resources.firstUserButtonDelete;
			this.picDeleteUser.Size = new System.Drawing.Size(81, 17);
			this.picDeleteUser.TabIndex = 12;
			this.picDeleteUser.TabStop = false;
			this.picDeleteUser.Click += new System.EventHandler(this.picDeleteUser_Click);
			// 
			// labelCompany
			// 
			this.labelCompany.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelCompany.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.labelCompany.LinkColor = System.Drawing.Color.DarkBlue;
			this.labelCompany.Location = new System.Drawing.Point(147, 313);
			this.labelCompany.Margin = new System.Windows.Forms.Padding(0);
			this.labelCompany.Name = "labelCompany";
			this.labelCompany.Size = new System.Drawing.Size(59, 16);
			this.labelCompany.TabIndex = 0;
			this.labelCompany.TabStop = true;
			this.labelCompany.Text = "ミナトワークス";
			this.labelCompany.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelVersion
			// 
			this.labelVersion.Location = new System.Drawing.Point(155, 298);
			this.labelVersion.Name = "labelVersion";
			this.labelVersion.Size = new System.Drawing.Size(81, 15);
			this.labelVersion.TabIndex = 3;
			this.labelVersion.Text = "Version 0.2.3.0";
			this.labelVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// picDashedLine1
			// 
			this.picDashedLine1.BackgroundImage = global::Kakeibo_cs.Properties.Resources.dashedLine;
			this.picDashedLine1.Location = new System.Drawing.Point(58, 120);
			this.picDashedLine1.Name = "picDashedLine1";
			this.picDashedLine1.Size = new System.Drawing.Size(270, 1);
			this.picDashedLine1.TabIndex = 13;
			this.picDashedLine1.TabStop = false;
			// 
			// UcFirst
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
			this.Controls.Add(this.roundBorderPanel1);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "UcFirst";
			this.Size = new System.Drawing.Size(402, 352);
			this.roundBorderPanel1.ResumeLayout(false);
			this.roundBorderPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picDashedLine3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picDashedLine2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picLogin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picCreateUser)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picSelectMessage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picAllDelete)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picDeleteUser)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picDashedLine1)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private Component.ALinkLabel labelCompany;
		private Component.SelectImage picAllDelete;
		private System.Windows.Forms.PictureBox picDashedLine1;
		private Component.SelectImage picDeleteUser;
		private Component.SelectImage picCreateUser;
		private Component.SelectImage picLogin;
		private System.Windows.Forms.PictureBox picSelectMessage;
		private System.Windows.Forms.Label labelVersion;
		private Kakeibo_cs.Component.Logo picLogo;
		private Component.ScrollPanel fPanelUsers;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.PictureBox picDashedLine2;
		private System.Windows.Forms.PictureBox picDashedLine3;
		private Kakeibo_cs.Component.RoundBorderPanel roundBorderPanel1;
	}
}
