/*
 * A borderless form with no taskbar entry that holds one auto-sized label. ShowOnCell sets the
 * text, sizes the form to the label, places it below the cell and shows it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Kakeibo_cs.Component
{
	/// <summary>
	/// セルの内容を、そのセルのすぐ下に出すツールチップ
	/// </summary>
	public class ToolTipForm : HideForm
	{
		private Label label;

		public ToolTipForm()
		{
			this.FormBorderStyle = FormBorderStyle.None;
			this.ShowInTaskbar = false;
			this.BackColor = SystemColors.Info;
			this.label = new Label();
			this.label.AutoSize = true;
			this.label.BorderStyle = BorderStyle.FixedSingle;
			this.label.Padding = new Padding(2);
			this.label.ForeColor = SystemColors.InfoText;
			this.Controls.Add(this.label);
		}

		public void ShowOnCell(string text, DataGridViewCell cell)
		{
			this.label.Text = text;
			// PreferredSize is read right after Text is set, so the form fits the new text.
			this.ClientSize = this.label.PreferredSize;
			this.SetPositionUnderDataGridViewCell(cell, Padding.Empty);
			this.Enable();
		}
	}
}
