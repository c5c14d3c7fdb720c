/*
 * Lists the user's backups and restores the chosen one. `Init` fills the list box in the same
 * order as `datas`, so the selected index picks the backup directly. The restore button is enabled
 * only while a row is selected. On click, the form hands the supplied `restore` callback an action
 * that calls `Backup.Restore`, and marks the dialog OK once the callback returns.
 */
using Kakeibo_cs.Component;
using Kakeibo_cs.Lib;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Kakeibo_cs {
	/// <summary>
	/// バックアップを一覧し、選んだものから復元する。
	/// 復元そのものは Init に渡された restore が、渡された処理を呼んで行う。
	/// </summary>
	public class RestoreForm : ChildForm {
		private ListBox listBox;
		private Button buttonRestore;
		private Backup backup;
		private List<Backup.BackupData> datas;
		private Action<Action> restore;

		public RestoreForm() {
			this.Text = "バックアップから復元";
			this.ClientSize = new Size(400, 240);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = this.MinimizeBox = false;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.BackColor = Color.FromArgb(243, 243, 243);

			this.listBox = new ListBox { Location = new Point(12, 30), Size = new Size(376, 170), IntegralHeight = false };
			this.buttonRestore = new Button { Text = "復元", Location = new Point(208, 208), Size = new Size(88, 23), Enabled = false };
			var buttonCancel = new Button { Text = "キャンセル", Location = new Point(300, 208), Size = new Size(88, 23), DialogResult = DialogResult.Cancel };
			// Keeps the button disabled whenever nothing is selected.
			this.listBox.SelectedIndexChanged += (sender, e) => this.buttonRestore.Enabled = this.listBox.SelectedIndex >= 0;
			this.buttonRestore.Click += this.buttonRestore_Click;
			this.Controls.AddRange(new Control[] {
				new Label { Text = "復元するバックアップを選んでください。", Location = new Point(12, 10), AutoSize = true },
				this.listBox, this.buttonRestore, buttonCancel,
			});
			// Esc closes the dialog with Cancel.
			this.CancelButton = buttonCancel;
		}

		internal void Init(UserDataCore user, Action<Action> restore) {
			this.restore = restore;
			this.backup = new Backup(user);
			// List rows are added in this list's order, and `buttonRestore_Click` relies on that
			// to map an index back to a backup.
			this.datas = this.backup.GetBackupDatas();
			foreach( var data in this.datas ) {
				string text = data.Date.ToString("yyyy/MM/dd HH:mm") + "  " + data.Info;
				// A backup of type `None` shows only its time and info, with no counts.
				if( data.Type != Backup.BackupDataType.None ) {
					text += "  記帳 " + data.AccountRowCount + "件  日記 " + data.DiaryCount + "件";
				}
				this.listBox.Items.Add(text);
			}
		}

		private void buttonRestore_Click(object sender, EventArgs e) {
			if( this.listBox.SelectedIndex < 0 ) {
				return;
			}
			var data = this.datas[this.listBox.SelectedIndex];
			// The callback runs the restore by invoking the action; if it throws, `DialogResult`
			// is not set and the dialog stays open.
			this.restore(() => this.backup.Restore(data));
			this.DialogResult = DialogResult.OK;
		}
	}
}
