/*
 * Builds a small fixed dialog that names the unreadable database file by its full path. It offers
 * two buttons: Close cancels, and Restore runs the given restore action and then closes the dialog
 * with OK.
 */
using Kakeibo_cs.Component;
using Kakeibo_cs.Lib;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Kakeibo_cs {
	/// <summary>
	/// 読み込めないユーザーデータを知らせ、バックアップからの復元を勧める。
	/// </summary>
	public class CrushedForm : ChildForm {
		public CrushedForm(CrushUserData user, Action restore) {
			this.Text = "読み込めないデータ";
			this.ClientSize = new Size(360, 110);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = this.MinimizeBox = false;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.BackColor = Color.FromArgb(243, 243, 243);

			var label = new Label {
				Location = new Point(12, 12),
				Size = new Size(336, 56),
				Text = "ユーザーのデータファイルを読み込めませんでした。\r\n" + Path.GetFullPath(user.DatabaseFile)
					+ "\r\nバックアップから復元できます。",
			};
			var buttonRestore = new Button { Text = "復元する...", Location = new Point(168, 78), Size = new Size(88, 23) };
			var buttonClose = new Button { Text = "閉じる", Location = new Point(260, 78), Size = new Size(88, 23), DialogResult = DialogResult.Cancel };
			// restore runs before DialogResult is set, so the dialog stays open until it returns;
			// if it throws, the dialog result is never set to OK.
			buttonRestore.Click += (sender, e) => {
				restore();
				this.DialogResult = DialogResult.OK;
			};
			this.Controls.AddRange(new Control[] { label, buttonRestore, buttonClose });
			this.CancelButton = buttonClose;
		}
	}
}
