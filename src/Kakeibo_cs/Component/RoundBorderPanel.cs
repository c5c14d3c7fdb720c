/*
 * A panel that paints itself as a rounded box. When it has a parent, OnPaintBackground first
 * copies the parent's rendering under the panel into its own background. It then fills the rounded
 * path with BackColor, draws a background image if the layout is Center, and strokes the path with
 * BorderColor. BackColor defaults to Transparent, so unless it is changed, the copied parent image
 * shows through the fill and the corners. ControlsClear empties the child tree depth-first and
 * disposes each child.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace Kakeibo_cs.Component {
	// 角丸で、BackColorのサポート付きのPanel
	public class RoundBorderPanel : Panel {
		/// <summary>
		/// 枠線の色を指定
		/// </summary>
		public Color BorderColor {
			get { return borderColor; }
			set { borderColor = value; }
		}
		/// <summary>
		/// 枠線の色
		/// </summary>
		Color borderColor = ColorConst.BorderBrown;


		/// <summary>
		/// コンストラクタ
		/// </summary>
		public RoundBorderPanel() {
			// ResizeRedraw repaints the whole rounded path on every resize, not just the newly
			// exposed strip. Double buffering hides the two-stage paint: the parent copy first,
			// then the box.
			BackColor = Color.Transparent;
			DoubleBuffered = true;
			SetStyle(ControlStyles.ResizeRedraw, true);
		}

		/// <summary>
		/// 描画
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaintBackground(PaintEventArgs e) {
			// Because BackColor is Transparent, the parent is first rendered into this background
			// so the corners outside the arcs look see-through.
			// Mono paints the panel already in UcFirst.InitializeComponent, before it has a parent.
			if(this.Parent != null)
				drawParentControl(this.Parent, e);

			// 作成する時の、角丸のパレット
			Rectangle rect = new Rectangle(new Point(0, 0), this.Size);
			// The rectangle is shrunk by one so the border stroke stays inside the client area;
			// with Width 100, the right edge lies at x = 99.
			rect.Width -= 1;
			rect.Height -= 1;
			int r_x = 5;
			int r_y = 5;

			// 全体
			using (GraphicsPath gp = new GraphicsPath()) {
				gp.StartFigure();
				gp.AddArc(rect.Right - r_x, rect.Top, r_x, r_y, 270, 90);			// 右上
				gp.AddArc(rect.Right - r_x, rect.Bottom - r_y, r_x, r_y, 0, 90);	// 右下
				gp.AddArc(rect.Left, rect.Bottom - r_y, r_x, r_y, 90, 90);			// 左下
				gp.AddArc(rect.Left, rect.Top, r_x, r_y, 180, 90);					// 左上
				gp.CloseFigure();

				e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

				using(SolidBrush sb = new SolidBrush(BackColor)) {
					e.Graphics.FillPath(sb, gp);
				}

				int x, y, w, h;
				// Only the Center layout is drawn here. Trace for a panel narrower than the image,
				// with Width 80 and image width 100: x = (80 - 100) / 2 = -10 and w = 100, so the
				// image is centered and its sides are clipped. When the panel is at least as wide
				// as the image, the image is drawn from x = 0 at the panel's full width. The
				// vertical axis works the same way.
				if(BackgroundImage != null && BackgroundImageLayout == ImageLayout.Center) {
					if(Width >= BackgroundImage.Width) {
						x = 0;
						w = Width;
					} else {
						x = (Width - BackgroundImage.Width) / 2;
						w = BackgroundImage.Width;
					}
					if(Height >= BackgroundImage.Height) {
						y = 0;
						h = Height;
					} else {
						y = (Height - BackgroundImage.Height) / 2;
						h = BackgroundImage.Height;
					}
					e.Graphics.DrawImage(BackgroundImage, x, y, w, h);
				}

				using(Pen p = new Pen(borderColor, 1)) {
					p.DashStyle = DashStyle.Solid;
					e.Graphics.DrawPath(p, gp);
				}
			}
		}

		/// <summary>
		/// 親コントロールの表示を、透過状態と考慮して描画
		/// </summary>
		/// <param name="parentControl"></param>
		/// <param name="e"></param>
		private void drawParentControl(Control parentControl, PaintEventArgs e) {
			// Renders only the parent's own background and Paint output, not its other child
			// controls, into a bitmap the size of the parent. It then copies the part lying under
			// this panel. The source offset adds half the difference between Bounds and
			// ClientRectangle to Left and Top: with Bounds.Width 102 and a client width of 100, x
			// = Left + 1.
			using(Bitmap bmp = new Bitmap(parentControl.Width, parentControl.Height, PixelFormat.Format32bppArgb))
			using(Graphics g = Graphics.FromImage(bmp))
			using(var pe = new PaintEventArgs(g, parentControl.ClientRectangle)) {
				InvokePaintBackground(parentControl, pe);
				InvokePaint(parentControl, pe);
				var x = Left + (int)Math.Floor((Bounds.Width - ClientRectangle.Width) / 2d);
				var y = Top + (int)Math.Floor((Bounds.Height - ClientRectangle.Height) / 2d);
				e.Graphics.DrawImage(bmp,
						ClientRectangle,
						new Rectangle(x, y,
									  ClientRectangle.Width,
									  ClientRectangle.Height),
						GraphicsUnit.Pixel);
			}
		}

		/// <summary>
		/// すべてのコントロールを削除
		/// </summary>
		public void ControlsClear() {
			controlsClear(this);
		}
		/// <summary>
		/// コントロールコレクションの中身を再帰的にDisposeして空にする
		/// </summary>
		/// <param name="control"></param>
		private void controlsClear(Control control) {
			// Always takes index 0 and clears that child's own children before removing it.
			// Disposal therefore runs from the deepest level up, and the loop ends because each
			// pass removes one control.
			while(control.Controls.Count > 0) {
				Control c = control.Controls[0];
				if(c.Controls.Count > 0) {
					controlsClear(c);
				}
				control.Controls.RemoveAt(0);
				c.Dispose();
			}
		}
	}
}
