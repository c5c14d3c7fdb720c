/*
 * Builds the main window and switches it between a user-selection screen (UcFirst) and the
 * household-book screen (UcMain), keeping only one of them on the form at a time. When the form is
 * first shown, it creates the shared KakeiboAppli, makes sure the common database exists, and then
 * checks the default user. If there is no default user, or it is a CrushUserData, the selection
 * screen appears. A user with a password also goes through that screen, and a user without one
 * opens the main screen at once. Every swap removes the old control from Controls before disposing
 * it. Logging in and out on kakeibo is paired with building and tearing down UcMain.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Kakeibo_cs.Lib;

namespace Kakeibo_cs {
	public class MainForm : Form {
		private UcFirst ucFirst;
		private UcMain ucMain;
		private KakeiboAppli kakeibo;
		private IContainer components;

		public MainForm() {
			this.InitializeComponent();
			Shown += this.MainForm_Shown;
		}

	    /// <summary>
	    /// Builds a fresh selection control. It is called on startup and again after changeUser,
	    /// because the previous instance was disposed. Anchor None keeps it centred when the form
	    /// is resized.
	    /// </summary>
	    private void designUcFirst() {
		    this.Text = "私の家計簿";
		    this.BackColor = Color.FromArgb(243, 243, 243);

		    this.ucFirst          = new UcFirst();
		    this.ucFirst.Anchor   = AnchorStyles.None;
		    // Centres the control in the client area. For example, with the 784-wide client and a
		    // 400-wide control, X is (784 - 400) / 2 = 192.
		    this.ucFirst.Location = new Point((this.ClientSize.Width - this.ucFirst.Width) / 2, (this.ClientSize.Height - this.ucFirst.Height) / 2);
		    this.ucFirst.Margin   = new Padding(0);
		    this.ucFirst.Name     = "ucFirst1";
		    this.ucFirst.TabIndex = 5;
		    this.Controls.Add(this.ucFirst);
		    this.ucFirst.Init(this.kakeibo);
		    this.ucFirst.SelectUser += this.ucFirst_SelectUser;
	    }

		/// <summary>
		/// Login runs before UcMain is created, so UcMain.Init sees the logged-in user.
		/// </summary>
		private void initUcMain(UserData user) {
			this.SetTitle(user.Name);
			this.kakeibo.Login(user);
			this.BackColor = Color.White;

			// サイズ
			var cs = KakeiboConfigs.FormSize;
			// A saved size is applied only when both sides are positive and it fits the screen's
			// working area. Otherwise the current size is kept.
			if (cs.Width > 0 && cs.Height > 0) {
				Rectangle ur = Screen.GetWorkingArea(this);
				if (ur.Width >= cs.Width && ur.Height >= cs.Height) {
					this.Size = cs;
					// If the resized window spills past the working area's right or bottom edge,
					// it is re-centred. For example, in a 1920x1040 area, a 1000x700 window gets X
					// = (1920 - 1000) / 2 = 460.
					if (ur.Right < this.Right || ur.Bottom < this.Bottom) {
						this.Location = new Point(ur.X + (ur.Width - Width) / 2, ur.Y + (ur.Height - Height) / 2);
					}
				}
			}
			this.WindowState            = KakeiboConfigs.IsFormMaximize ? FormWindowState.Maximized : FormWindowState.Normal;

			this.ucMain = new UcMain();
			this.Controls.Add(this.ucMain);
			// changeUser and restore are handed to UcMain as callbacks, so UcMain can ask the form
			// to replace it.
			this.ucMain.Init(this.kakeibo, this.changeUser, this.restore, this);
		}

		// ユーザー名をタイトルに含めて表示
		public void SetTitle(string str) {
			this.Text = "私の家計簿：" + str;
		}

		/// <summary>
		/// The backup-restore action runs while no UcMain exists. The main screen is then rebuilt
		/// for the same logged-in user.
		/// </summary>
		private void restore(Action restoreFromBackup) {
			// Dispose前に自動バックアップを止める
			this.ucMain.AutoBackup = false;

			this.Controls.Remove(this.ucMain); // Controlsから外さないとDisposeしても残る
			this.ucMain.Dispose();
			restoreFromBackup();

			this.initUcMain(this.kakeibo.User);
		}		

		/// <summary>
		/// The main screen is built before the selection control is removed. Nulling the field
		/// makes findNewVersion and the startup check skip the disposed control.
		/// </summary>
		private void ucFirst_SelectUser(UserData user) {
			this.initUcMain(user);

			this.Controls.Remove(this.ucFirst); // Controlsから外さないとDisposeしても残る
			this.ucFirst.Dispose();
			this.ucFirst = null;
		}

		private void changeUser() {
			// 画面切り替え
			this.Controls.Remove(this.ucMain); // Controlsから外さないとDisposeしても残る
			this.ucMain.Dispose();
			// Nulling the field keeps findNewVersion from touching the disposed control.
			this.ucMain = null;
			this.kakeibo.Logout();

			this.designUcFirst();
		}

		/// <summary>
		/// フォーム表示時の処理
		/// </summary>
		private void MainForm_Shown(Object sender, EventArgs e) {
			this.kakeibo = new KakeiboAppli();
			this.kakeibo.UserNameChanged += () => this.SetTitle(this.kakeibo.User.Name);

			// 共通DBの作成
			var kdm = new KakeiboCommonDatabaseManage();
			// Progress strings from database creation are written to the title bar. A later
			// SetTitle or designUcFirst replaces them.
			kdm.Creating += (str) => { this.Text = str; };
			kdm.CreateIf();

			var du   = new DefaultUser();
			var duc = du.GetUser();
			if (duc == null || duc is CrushUserData) {
				this.designUcFirst();
			} else {
				var u = (UserData)duc;
				if (u.IsHavePassword) {
					// パスワードあり：最初にUcFirst1を呼び出す
					this.designUcFirst();
					this.ucFirst.ShowDefaultUserPassword(u);
				} else {
					// すぐにメイン画面
					this.initUcMain(u);
				}
			}

			// 最新バージョンの確認
			var vc = new VersionCheck();
			// findNewVersion checks which screen currently exists, so it works whether the
			// selection or the main screen is up.
			vc.CheckStart(this.findNewVersion);
	    
			// パスワード初期設定
			if (this.ucFirst != null) {
				this.ucFirst.PasswordActivateIf();
			}
		}

		public void findNewVersion() {
			if (this.ucFirst != null) {
				this.ucFirst.setExistNewVersion();
			}
			if (this.ucMain != null) {
				this.ucMain.setExistNewVersion();
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing && this.components != null) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			var resources = new ComponentResourceManager(typeof(MainForm));
			this.SuspendLayout();
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode       = AutoScaleMode.Font;
			this.BackColor           = SystemColors.Window;
			this.ClientSize          = new Size(784, 561);
			this.DoubleBuffered      = true;
			this.Icon                = (Icon)resources.GetObject("$this.Icon");
			this.MinimumSize         = new Size(600, 400);
			this.Name                = "MainForm";
			this.Text                = "私の家計簿";
			this.ResumeLayout(false);
		}
	}
}
