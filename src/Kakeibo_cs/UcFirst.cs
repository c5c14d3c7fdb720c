/*
 * Shows the start screen where a user is picked from a list, added or deleted, and hands the
 * chosen user to whoever listens to SelectUser. Init stores the application object, switches to
 * login mode and rebuilds the list from a fresh Users load; each row is a panel holding a
 * clickable label whose Tag carries that entry's data. The selected field records which mode
 * button is active, and userLabel_Click branches on it. In delete mode a click asks for
 * confirmation and deletes; otherwise a readable user logs in, through the shared password form
 * when needed, and an unreadable one opens the crash and restore dialogs.
 */
using Kakeibo_cs.Component;
using Kakeibo_cs.Lib;
using Kakeibo_cs.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Kakeibo_cs {
	// ユーザー選択とユーザー作成を行う
	public partial class UcFirst : UserControl {

		private KakeiboAppli kakeibo;
		private Users users;
		/// <summary>
		/// Created on the first login that needs a password and then reused for later ones.
		/// </summary>
		private PasswordForm passwordForm = null;

		// 初期ログインの処理に使う
		private bool isNeedPasswordActivate = false;

		// ログインページといった表示を切り替えるときに使う
		private SelectImage selected;

		// ユーザーがログインしたときに呼ばれる
		internal event Action<UserData> SelectUser;

		public UcFirst() {
			InitializeComponent();
			labelVersion.Text = "Version " + CommonLib.MyApplication.Version;

			labelCompany.Href = "http://minato-works.example/";

			// The password form is not one of this control's child controls, so it is disposed
			// here when the control is disposed.
			this.Disposed += new EventHandler(UcFirst_Disposed);
		}

		private void UcFirst_Disposed(object sender, EventArgs e) {
			if (passwordForm != null) {
				passwordForm.Dispose();
				passwordForm = null;
			}
		}

		// 遷移して最初に行う処理
		public void Init(KakeiboAppli kakeibo) {

			this.kakeibo = kakeibo;
			init();

		}

		/// <summary>
		/// Resets to login mode before rebuilding the list; picCreateUser_Click calls this again
		/// after a user is added so the new entry appears.
		/// </summary>
		private void init() {

			// ユーザー選択→初期化
			picLogin_Click(null, new EventArgs());
			designCreateUsersList();
		}

		// ユーザーリストの描画
		private void designCreateUsersList() {
			fPanelUsers.BeginUpdate();

			// 前表示されたリストがあれば削除
			fPanelUsers.ClearControls();

			// ユーザー情報を読み込む
			users = new Users();

			// ユーザー情報に従って、ユーザーラベルを表示する
			foreach( UserDataCore data in users.List ) {
				// Every entry gets a row, including ones that could not be read, in the order of
				// users.List.
				fPanelUsers.Add(designCreateUserLabel(data));
			}

			fPanelUsers.EndUpdate();

		}

		// ユーザーリストの項目ラベルを描画する
		private Panel designCreateUserLabel(UserDataCore data) {
			// Only UserData entries show their name; any other UserDataCore shows the fixed
			// unreadable-data text.
			var label = new AnzumojiLabel {
				Text = (data is UserData) ? ((UserData)data).Name : "読み込めないデータ",
				Tag = data,
			};
			label.Click += (sender, e) => {
				userLabel_Click(label, data);
			};
			label.Cursor = Cursors.Hand;
			label.Location = new Point(0, 0);
			label.Padding = new Padding(4, 4, 6, 0);
			label.TextAlign = ContentAlignment.MiddleLeft;
			label.MouseEnter += new EventHandler(label_MouseEnter);
			label.MouseLeave += new EventHandler(label_MouseLeave);
			label.Size = new Size(240, 24);
			// The label goes inside a panel as its only control; ShowDefaultUserPassword relies on
			// that when it reads Controls[0].
			return new Panel { Size = new Size(fPanelUsers.InnerWidth, label.Height), Margin = new Padding(0), Controls = { label }, };
		}

		// 指定したデータベースのパスワードを求め
		public void ShowDefaultUserPassword(UserData user) {


			// ラベル一覧を見て一致するファイルを探す
			foreach( Panel pnl in fPanelUsers.Controls ) {
				Label label = pnl.Controls[0] as Label;
				var labelUser = label.Tag as UserData;

				// Matches on the database file rather than on the object, because the list holds
				// objects from its own Users load.
				if( labelUser != null && labelUser.DatabaseFile == user.DatabaseFile ) {
					// 見つけた場合
					fPanelUsers.ScrollControlIntoView(pnl); // 該当の項目を表示
					userLabel_ClickLogin(label, user);
					// Set only when a row matched, so PasswordActivateIf does nothing when the
					// user is not in the list.
					isNeedPasswordActivate = true;
					break;
				}

			}
		}

		public void PasswordActivateIf() {
			if( isNeedPasswordActivate ) {
				passwordForm.Activate();
			}
		}

		public void setExistNewVersion() {

			picLogo.setExistNewVersion();
		}

		private void label_MouseEnter(object sender, EventArgs e) {
			var control = (Control)sender;
			control.BackColor = Color.FromArgb(225, 210, 194);
		}

		private void label_MouseLeave(object sender, EventArgs e) {
			var control = (Control)sender;
			control.BackColor = Color.Transparent;
		}

		// ログインする。パスワードがあれば入力を求める
		private void userLabel_ClickLogin(Label sender, UserData user) {
			// A user without a password opens at once; otherwise the form is given the user,
			// placed under the clicked label, and calls openKakeibo through Authorized.
			if( user.IsHavePassword ) {
				if( passwordForm == null ) {
					passwordForm = new PasswordForm();
					// Subscribed only when the form is created, so reusing it does not make one
					// login call openKakeibo several times.
					passwordForm.Authorized += new Action<UserData>(openKakeibo);
					passwordForm.Owner = this.FindForm();
				}
				passwordForm.SetUser(user);
				passwordForm.PositionControlBottom(sender);
				passwordForm.Enable();
				return;
			}

			openKakeibo(user);
		}

		// ユーザーラベルがクリックされたとき
		private void userLabel_Click(Label sender, UserDataCore user) {
			// A click means delete while the delete button is the active mode, and login in every
			// other mode.
			if( selected == picDeleteUser ) {
				// 削除モード
				string message = "本当に削除しますか？";
				if( user is UserData ) {
					message = "「" + ((UserData)user).Name + "」を" + message;
				}
				var result = MessageForm.Show(message, "ユーザー削除の確認", MessageBoxButtons.OKCancel, this);
				if( result == DialogResult.OK ) {
					user.DeleteDatabase();
					designCreateUsersList();
				}
			}
			else {
				// ログインモード
				if( user is UserData ) {
					userLabel_ClickLogin(sender, (UserData)user);
					return;
				}

				// 読み込めないデータの場合は復元を促す
				Action restore = () => {
					using( var restoreForm = new RestoreForm() ) {
						restoreForm.Init(user, restoreFromBackup => {
							restoreFromBackup();
						});
						restoreForm.PositionCenter(picCreateUser);
						restoreForm.ShowDialog();
					}
				};

				// Any entry that is not a UserData is cast to CrushUserData here.
				using( var crushedForm = new CrushedForm((CrushUserData)user, restore) ) {
					crushedForm.PositionCenter(picCreateUser);
					crushedForm.ShowDialog();
				}
				// Rebuilt after the dialog closes so a restored user shows up.
				designCreateUsersList();
			}
		}

		private void openKakeibo(UserData user) {
			// The previous connection is closed before the new file is opened, and listeners are
			// told only after the connection exists.
			UserDatabase.Close();
			UserDatabase.Connect(user.DatabaseFile);
			SelectUser(user);
		}

		private void picLogin_Click(object sender, EventArgs e) {
			// The null check covers the first call from init, when no mode has been chosen yet.
			if( selected != picLogin && selected != null ) {
				selected.Selected = false;
			}
			picLogin.Selected = true;
			selected = picLogin;
			picAllDelete.Visible = false;
			picSelectMessage.Image = Resources.FirstMessageSelectUser;
		}

		private void picCreateUser_Click(object sender, EventArgs e) {
			if( selected != picCreateUser ) {
				selected.Selected = false;
			}
			picCreateUser.Selected = true;
			selected = picCreateUser;
			picAllDelete.Visible = false;

			using( var form = new UserAddForm() ) {
				form.PositionCenter(picCreateUser);
				var result = form.ShowDialog();
				if( result == DialogResult.OK ) {
					init();
				}
			}

			// Whatever the dialog returned, the screen goes back to login mode.
			picLogin_Click(null, new EventArgs());
		}

		private void picDeleteUser_Click(object sender, EventArgs e) {
			if( selected != picDeleteUser ) {
				selected.Selected = false;
			}
			picDeleteUser.Selected = true;
			selected = picDeleteUser;
			// The delete-all button is visible only in delete mode; the login and create handlers
			// hide it again.
			picAllDelete.Visible = true;
			picSelectMessage.Image = Resources.FirstMessageDeleteUser;
		}

		private void picAllDelete_Click(object sender, EventArgs e) {
			var result = MessageForm.Show("全データを本当に削除しますか？この処理はやり直せません。", "全データ削除の確認", MessageBoxButtons.OKCancel, this);
			if( result == DialogResult.OK ) {
				// Everything is removed and the application then exits instead of returning to
				// this screen.
				kakeibo.Delete();
				MessageBox.Show("削除しました。終了します。", "全データ削除", MessageBoxButtons.OK);
				Application.Exit();
			}
		}
	}
}
