/*
 * Places a form relative to another control in screen coordinates, then pulls the point back
 * inside the working area of the screen that holds it before setting Location. Every placement
 * method ends in setLocation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Kakeibo_cs.Component
{
	/// <summary>
	/// 子フォーム
	/// 
	/// 呼び出し元のコントロールを基準に表示位置を決める。
	/// 画面の作業領域からはみ出す位置は、作業領域の内側へ戻す。
	/// </summary>
	public class ChildForm : Form
	{
		/// <summary>
		/// コントロールの中央に、このフォームの中央を合わせる
		/// </summary>
		public void PositionCenter(Control control)
		{
			Form form = control.FindForm();
			Point center = form.PointToScreen(CommonLib.ComponentPosition.GetLocationCenter(control, form));
			setLocation(new Point(center.X - Width / 2, center.Y - Height / 2));
		}

		/// <summary>
		/// コントロールのすぐ下、左端を揃えて表示
		/// </summary>
		public void PositionControlBottom(Control control)
		{
			setLocation(control.PointToScreen(new Point(0, control.Height)));
		}

		/// <summary>
		/// コントロールのあるフォームのタイトルバーのすぐ下、コントロールの左端に表示
		/// </summary>
		public void PositionUnderTitleBar(Control control)
		{
			int top = control.FindForm().PointToScreen(Point.Empty).Y;
			setLocation(new Point(control.PointToScreen(Point.Empty).X, top));
		}

		/// <summary>
		/// セルのすぐ下、左端を揃えて表示。border はセルの外側の枠の太さ。
		/// </summary>
		protected void SetPositionUnderDataGridViewCell(DataGridViewCell cell, Padding border)
		{
			DataGridView dgv = cell.DataGridView;
			Rectangle rect = dgv.GetCellDisplayRectangle(cell.ColumnIndex, cell.RowIndex, false);
			// rect is in the grid's client coordinates; subtracting border.Left and adding
			// border.Bottom moves the point outside the cell's frame before it is turned into
			// screen coordinates.
			setLocation(dgv.PointToScreen(new Point(rect.Left - border.Left, rect.Bottom + border.Bottom)));
		}

		private void setLocation(Point location)
		{
			Rectangle area = Screen.GetWorkingArea(location);
			// Example: with a working area 0 to 1920 wide and Width 300, X 1800 becomes min(1800,
			// 1620) = 1620, and a negative X becomes area.Left.
			location.X = Math.Max(area.Left, Math.Min(location.X, area.Right - Width));
			location.Y = Math.Max(area.Top, Math.Min(location.Y, area.Bottom - Height));
			// Manual so that the first Show or ShowDialog keeps this location.
			StartPosition = FormStartPosition.Manual;
			Location = location;
		}
	}
}
