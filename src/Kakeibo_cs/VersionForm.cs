/*
 * Fixed-size dialog that shows the product name, in 12-point type of the form's own font family,
 * above the version text, both centred, with a single OK button.
 */
using Kakeibo_cs.Component;
using System.Drawing;
using System.Windows.Forms;

namespace Kakeibo_cs {
	/// <summary>
	/// バージョン情報
	/// </summary>
	public class VersionForm : ChildForm {
		public VersionForm() {
			this.Text = "バージョン情報";
			this.ClientSize = new Size(240, 100);
			this.StartPosition = FormStartPosition.CenterParent;
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = this.MinimizeBox = false;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.BackColor = Color.FromArgb(243, 243, 243);

			// The only button closes the form with DialogResult.OK.
			var buttonOK = new Button { Text = "OK", Location = new Point(76, 68), Size = new Size(88, 23), DialogResult = DialogResult.OK };
			this.Controls.AddRange(new Control[] {
				new Label { Text = Application.ProductName, Location = new Point(12, 14), Size = new Size(216, 20), TextAlign = ContentAlignment.MiddleCenter, Font = new Font(this.Font.FontFamily, 12F) },
				new Label { Text = "Version " + CommonLib.MyApplication.Version, Location = new Point(12, 40), Size = new Size(216, 16), TextAlign = ContentAlignment.MiddleCenter },
				buttonOK,
			});
			this.AcceptButton = buttonOK;
			// Setting the same button as CancelButton makes Escape close with OK too.
			this.CancelButton = buttonOK;
		}
	}
}
