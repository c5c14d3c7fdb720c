/*
 * Hosts the screens shown after login and keeps them tied to the host form. Init hands this
 * control and the application object to PageController, shows the kakeibo page, passes the
 * change-user and restore callbacks to the menu bar, and starts recording the form's size in
 * KakeiboConfigs. When the handle is destroyed, the pages are torn down and the database closed,
 * with an automatic backup around the close unless the program is exiting or AutoBackup is false.
 */
using Kakeibo_cs.Component;
using Kakeibo_cs.Lib;
using System;
using System.Windows.Forms;

namespace Kakeibo_cs {
	public partial class UcMain : SwitchingUserControl {

		private KakeiboAppli kakeibo;

		/// <summary>
		/// When false, closing this control closes the database without taking a backup.
		/// </summary>
		public bool AutoBackup = true;

		public UcMain() {
			InitializeComponent();

			// 親要素に合わせてリサイズする
			this.Dock = DockStyle.Fill;

			this.HandleDestroyed += new EventHandler(UcMain_HandleDestroyed);
		}

		internal void Init(KakeiboAppli kakeibo, Action changeUser, Action<Action> restore, Form form) {
			this.kakeibo = kakeibo;

			PageController.Construct(kakeibo, this);
			PageController.ShowUcKakeibo(form);

			menuBar.Init(kakeibo, changeUser, restore);

			form.SizeChanged += new EventHandler(form_SizeChanged);
		}

		private void form_SizeChanged(object sender, EventArgs e) {

			var form = (Form)sender;
			// The size is saved only when the window is in its normal state, so the normal size
			// survives a maximize or a minimize.
			if( form.WindowState == FormWindowState.Maximized ) {
				KakeiboConfigs.IsFormMaximize = true;
			}
			else if( form.WindowState == FormWindowState.Normal ) {
				KakeiboConfigs.IsFormMaximize = false;
				KakeiboConfigs.FormSize = form.Size;
			}
		}

		private void UcMain_HandleDestroyed(object sender, EventArgs e) {

			PageController.Destruct();

			// During program exit the database is closed without any backup.
			if( Program.IsExiting ) {
				UserDatabase.Close();
				return;
			}

			if( AutoBackup ) {
				var backup = new Backup(kakeibo.User);
				// The preprocessing runs while the database is still open; the backup itself runs
				// only after it is closed.
				backup.AutoBackupPreprocess();
				UserDatabase.Close();
				backup.AutoBackup();
			}
			else {
				UserDatabase.Close();
			}

		}

		public void ChangeButton(string str) {
			// ヘッダーメニューも変更する
			switch( str ) {
				case "Account":
					menuHead.SelectButtonKakeibo();
					break;

				case "Diary":
					menuHead.SelectButtonDiary();
					break;

				case "Setting":
					menuHead.SelectButtonSetting();
					break;

				default:
					// Only the three names above are accepted; any other string throws.
					throw new Exception("ChangeButton名が見つからない。" + str);
			}

		}

		public void setExistNewVersion() {
			menuHead.setExistNewVersion();
		}
	}
}
