/*
 * Asks for a user name and a password, and on OK creates the user through UserData.Create and
 * closes with DialogResult.OK. An empty name shows a message under the buttons and keeps the form
 * open. Cancel closes it with DialogResult.Cancel.
 */
using Kakeibo_cs.Component;
using Kakeibo_cs.Lib;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Kakeibo_cs {
	/// <summary>
	/// 新しいユーザーを作る。名前は必須、パスワードは空ならなし。
	/// </summary>
	public class UserAddForm : ChildForm {
		private TextBox textBoxName;
		private TextBox textBoxPass;
		private ErrorLabel errorLabel;

		public UserAddForm() {
			this.Text = "新しいユーザー";
			this.ClientSize = new Size(260, 100);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = this.MinimizeBox = false;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.BackColor = Color.FromArgb(243, 243, 243);

			this.textBoxName = new TextBox { Location = new Point(90, 12), Size = new Size(158, 19) };
			// パスワード欄は PasswordForm と同じく IME を使わない
			this.textBoxPass = new TextBox { Location = new Point(90, 40), Size = new Size(158, 19), UseSystemPasswordChar = true, ImeMode = ImeMode.Disable };
			// 伸びたフォームの下端にエラーを出す
			this.errorLabel = new ErrorLabel { Location = new Point(10, 98) };
			// The OK button has no DialogResult of its own, so the form stays open until
			// buttonOK_Click sets one at 362.
			var buttonOK = new Button { Text = "OK", Location = new Point(72, 68), Size = new Size(88, 23) };
			var buttonCancel = new Button { Text = "キャンセル", Location = new Point(164, 68), Size = new Size(88, 23), DialogResult = DialogResult.Cancel };
			buttonOK.Click += this.buttonOK_Click;
			this.Controls.AddRange(new Control[] {
				new Label { Text = "ユーザー名", Location = new Point(12, 15), AutoSize = true },
				this.textBoxName,
				new Label { Text = "パスワード", Location = new Point(12, 43), AutoSize = true },
				this.textBoxPass, this.errorLabel, buttonOK, buttonCancel,
			});
			// Enter runs the same name check as a click on OK, and Escape cancels.
			this.AcceptButton = buttonOK;
			this.CancelButton = buttonCancel;
		}

		private void buttonOK_Click(object sender, EventArgs e) {
			// ユーザー名が空なら UcAccountSetting.Submiting と同じく作らずにとどまる
			if( this.textBoxName.Text == null || this.textBoxName.Text.Length <= 0 ) {
				this.errorLabel.Text = "ユーザー名を入力してください。";
				this.textBoxName.Focus();
				return;
			}
			// The password text is passed as typed, so an empty box hands over an empty string.
			UserData.Create(this.textBoxName.Text, this.textBoxPass.Text);
			this.DialogResult = DialogResult.OK;
		}
	}
}
