/*
 * A picture-box button with normal, hover and pressed images. It stays hidden until Enable places
 * it at the right edge of a given rectangle next to the cell being edited. It holds the support
 * layer it opens: a left press shows the pressed image and toggles that layer, and Disable hides
 * both. The BringDataGridViewVScrollBar event lets the owner lift its scroll bar above the button
 * each time it is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Kakeibo_cs;

namespace Kakeibo_cs.DGV
{
	public class DropDownButton : PictureBox
	{
		// ************ Fields ************
		private Bitmap imageNormal, imageEnter, imagePushed;
		private ComboBoxCustomSupportLayer supportLayer;
		public event Action BringDataGridViewVScrollBar;

		public ComboBoxCustomSupportLayer SupportLayer
		{
			get { return this.supportLayer; }
			set
			{
				// When a layer was already set, its RelationCell is carried over to the new layer,
				// so swapping layers keeps the current target cell.
				if (this.supportLayer != null)
				{
					value.RelationCell = this.supportLayer.RelationCell;
				}
				this.supportLayer = value;
			}
		}


		public DropDownButton
			(Bitmap normal, Bitmap enter, Bitmap pushed)
			: base()
		{
			this.imageNormal = normal;
			this.imageEnter = enter;
			this.imagePushed = pushed;
			this.Image = normal;
			this.Size = normal.Size;
			this.BackColor = Color.Transparent;
			this.Visible = false;
		}


		/// <summary>
		/// このボタンが表示されるのは
		/// 編集中かつ編集ボックスより右側にマウスが移動したとき
		/// </summary>
		public void Enable(Rectangle rectForButton, DataGridViewCell cell)
		{
			// The button is right-aligned with a 1-pixel margin and centred vertically: for a
			// rectangle at X=100, Top=20, 80 wide and 22 high, a 16x16 button lands at (163, 23).
			this.Location = new Point(
				rectForButton.X + rectForButton.Width - this.Width - 1,
				rectForButton.Top + (rectForButton.Height - this.Height) / 2);
			this.Visible = true;
			this.BringToFront();

			// This is raised after BringToFront so the owner can put its scroll bar back in front
			// of the button.
			if (this.BringDataGridViewVScrollBar != null)
				this.BringDataGridViewVScrollBar();

			// supportLayer is dereferenced here, so SupportLayer must be set before the button is
			// shown.
			this.supportLayer.RelationCell = cell;
		}

		/// <summary>
		/// 編集中でないとき、公開の解除したとき
		/// </summary>
		public void Disable()
		{
			this.Visible = false;

			if (this.SupportLayer != null)
			{
				this.SupportLayer.Disable();
			}
		}

		/// <summary>
		/// マウスが領域内に入ったとき
		/// </summary>
		public void MouseEnterProc()
		{
			this.Image = this.imageEnter;
		}

		/// <summary>
		/// マウスが領域外に移動したとき
		/// </summary>
		public void MouseLeaveProc()
		{
			this.Image = this.imageNormal;
		}

		/// <summary>
		/// マウスがボタン内で左ボタンを押下したとき
		/// </summary>
		public void ClickProc()
		{
			this.Image = this.imagePushed;

			if (this.SupportLayer != null)
			{
				this.SupportLayer.SwitchVisible();
			}
		}

		#region EventOverride
		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			this.MouseEnterProc();
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			this.MouseLeaveProc();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button == MouseButtons.Left)
			{
				this.ClickProc();
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			// On release the hover image comes back, since the pointer is taken to still be over
			// the button.
			this.MouseEnterProc();
		}

		#endregion
	}
}
