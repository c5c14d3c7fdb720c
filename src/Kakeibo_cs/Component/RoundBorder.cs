/*
 * Draws a rounded box into the given rectangle. It first outlines the rectangle in the parent
 * color, then fills a path of four small corner arcs, joined by straight edges, with the back
 * color, and strokes that path with the border color. The graphics object is left in anti-alias
 * mode afterwards.
 */
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Windows.Forms;

namespace Kakeibo_cs.Component {
	static class RoundBorder {
		public static void Draw(Graphics g, Rectangle r, Color borderColor, Color backColor, Color parentColor) {
			using (Pen p = new Pen(parentColor)) g.DrawRectangle(p, r);

			// The width and height are shrunk by one so that the one-pixel stroke on the right and
			// bottom edges stays inside r. The 5×5 arc boxes give corners with a radius of 2.5
			// pixels.
			r.Width -= 1;
			r.Height -= 1;
			int r_x = 5;
			int r_y = 5;

			// 全体
			using (GraphicsPath gp = new GraphicsPath()) {
				gp.StartFigure();
				gp.AddArc(r.Right - r_x, r.Top, r_x, r_y, 270, 90);				// 右上
				gp.AddArc(r.Right - r_x, r.Bottom - r_y, r_x, r_y, 0, 90);		// 右下
				gp.AddArc(r.Left, r.Bottom - r_y, r_x, r_y, 90, 90);			// 左下
				gp.AddArc(r.Left, r.Top, r_x, r_y, 180, 90);					// 左上
				gp.CloseFigure();

				g.SmoothingMode = SmoothingMode.AntiAlias;

				using(SolidBrush b = new SolidBrush(backColor)) {
					g.FillPath(b, gp);
				}

				using(Pen p = new Pen(borderColor, 1)) {
					p.DashStyle = DashStyle.Solid;
					g.DrawPath(p, gp);
				}
			}
		}
	}
}
