/*
 * A text-box cell that, each time editing starts, wires the grid's shared editing control to its
 * column's drop-down button and to a callback. The callback gives the current cell's on-screen
 * rectangle minus the grid padding, and the editing control uses it to place the button, which
 * then points its support layer at this cell. Parsing keeps the base behaviour only for
 * string-typed cells; any other value type parses to null. CellContent differs only in the editing
 * control type it asks for.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Kakeibo_cs;

namespace Kakeibo_cs.DGV
{
	// ComboBoxCustomSupportLayerを使うときに対応するCell
	public class LayerTextBoxCell : CellKakeibo
	{
		/// <summary>
		/// 編集に入る時に呼ばれるメソッド
		/// Cellで定義する
		/// </summary>
		/// <param name="rowIndex"></param>
		/// <param name="initialFormattedValue"></param>
		/// <param name="dataGridViewCellStyle"></param>
		public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
		{
			base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
			// The cast needs the owning column to be a LayerTextBoxColumn; the editing-control
			// cast depends on EditType below.
			LayerTextBoxColumn c = (LayerTextBoxColumn)this.OwningColumn;

			LayerTextBoxEditingControl editingControl = (LayerTextBoxEditingControl)this.DataGridView.EditingControl;
			editingControl.DropDownButton = c.DropDownButton;
			// Width is the column width minus the column's left and right padding and 4 more
			// pixels: a 120-wide column with padding 5 on each side gives 106.
			editingControl.Width = this.OwningColumn.Width - c.DefaultCellStyle.Padding.Left - c.DefaultCellStyle.Padding.Right - 4;
			// The shared editing control asks the cell now being edited, and only that one.
			editingControl.GetRectangleForDropDownButton = GetCellRectangleFromDataGridView;
			editingControl.Cell = this;
		}


		/// <summary>
		/// セルの座標とサイズをDataGridViewから取得する
		/// 座標と各状態の誤差がないように丁寧に順番に取得しているのでセルの変更は重い気がする
		/// </summary>
		/// <returns></returns>
		public Rectangle GetCellRectangleFromDataGridView()
		{
			// A cell with no grid returns an empty rectangle.
			if (this.DataGridView == null)
				return new Rectangle();

			// The rectangle is taken for the grid's current cell, not necessarily this one, and
			// with cutOverflow false.
			Rectangle r = this.DataGridView.GetCellDisplayRectangle(
				this.DataGridView.CurrentCell.ColumnIndex,
				this.DataGridView.CurrentCell.RowIndex,
				false);
			// The grid-wide default padding is removed: a 100x24 cell at (10,50) with padding 2 on
			// every side becomes 96x20 at (12,52).
			Padding dgvPad = this.DataGridView.DefaultCellStyle.Padding;
			r.X += dgvPad.Left;
			r.Y += dgvPad.Top;
			r.Width -= (dgvPad.Left + dgvPad.Right);
			r.Height -= (dgvPad.Top + dgvPad.Bottom);
			return r;
		}
		public override Type EditType
		{
			get { return typeof(LayerTextBoxEditingControl); }
		}

		// ============= formatters ==============
		public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter formattedValueTypeConverter, System.ComponentModel.TypeConverter valueTypeConverter)
		{
			if (this.ValueType == typeof(string))
				return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
			else
				return null;
		}
	}

	class CellContent : LayerTextBoxCell
	{
		public override Type EditType
		{
			get
			{
				return typeof(ContentEditingControl);
			}
		}
	}
}
