/*
 * Builds a fixed-size error dialog in code. It has a label with the exception's message, a
 * read-only scrolling text box with the full ex.ToString(), and an OK button that closes it with
 * DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Kakeibo_cs.Component
{
	/// <summary>
	/// 予期しないエラーを知らせる。閉じたあとプログラムは終了する。
	/// ex は null のこともある（例外でないものが投げられたとき）。
	/// </summary>
	public class ErrorDialog : Form
	{
		public ErrorDialog(object sender, Exception ex)
		{
			Text = "エラー";
			ClientSize = new Size(480, 300);
			StartPosition = FormStartPosition.CenterScreen;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			BackColor = Color.FromArgb(243, 243, 243);

			var label = new Label {
				Location = new Point(12, 12),
				Size = new Size(456, 36),
				Text = "エラーが発生しました。プログラムを終了します。\r\n" + (ex != null ? ex.Message : ""),
			};
			var textBox = new TextBox {
				Location = new Point(12, 52),
				Size = new Size(456, 200),
				Multiline = true,
				ReadOnly = true,
				ScrollBars = ScrollBars.Both,
				WordWrap = false,
				Text = ex != null ? ex.ToString() : "詳細はありません。",
			};
			var buttonOK = new Button {
				Location = new Point(380, 264),
				Size = new Size(88, 23),
				Text = "OK",
				DialogResult = DialogResult.OK,
			};
			Controls.AddRange(new Control[] { label, textBox, buttonOK });
			AcceptButton = buttonOK;
			// AcceptButton and ActiveControl both point at OK, so Enter closes the dialog at once
			// and focus does not start in the text box.
			ActiveControl = buttonOK;
		}
	}
}
