/*
 * A Button drawn as a rounded rectangle with a one-pixel BorderColor outline, filled with
 * BackColor and with its Text centered. OnPaint replaces the base button drawing entirely. It
 * first copies the part of the parent's background that lies under the button, so the area outside
 * the rounded corners shows the parent instead of a square fill. It then draws the shape and the
 * text on top.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Kakeibo_cs.Component
{
    class LabelButton : Button
    {
        private Color borderColor = ColorConst.BorderBrown;
        public Color BorderColor { get { return borderColor; } set { borderColor = value; } }

        public LabelButton()
        {
            AutoSize = false;
            TextAlign = ContentAlignment.MiddleCenter;
            Cursor = Cursors.Hand;
        }

        /// <summary>描画時に呼び出されます。</summary>
        protected override void OnPaint(PaintEventArgs e)
        {

            // Painting the parent's background first keeps the corner areas matching the surface
            // behind the button.
            drawParentControl(Parent, e);
            //角丸ボタンを描く
            Rectangle r = ClientRectangle;
            //線が隠れるのでコントロールの右下から1ピクセル手前に描く
            r.Width -= 1;
            r.Height -= 1;
            //角丸の半径
            Int32 rx = 5;
            Int32 ry = 5;

            using (GraphicsPath p = new GraphicsPath())
            {
                //四隅を滑らかな弧線で表示
                p.StartFigure();
                // Each arc uses an rx by ry (5 by 5) box tucked into a corner. The four arcs run
                // clockwise from the top right, and CloseFigure joins them into one outline.
                p.AddArc(r.Right - rx, r.Top, rx, ry, 270, 90);
                p.AddArc(r.Right - rx, r.Bottom - ry, rx, ry, 0, 90);
                p.AddArc(r.Left, r.Bottom - ry, rx, ry, 90, 90);
                p.AddArc(r.Left, r.Top, rx, ry, 180, 90);

                p.CloseFigure();

                // Anti-aliasing smooths the curved edges of both the fill and the outline.
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

                using (SolidBrush b = new SolidBrush(BackColor))
                {
                    // The fill is drawn before the outline, so the outline stays visible on top.
                    e.Graphics.FillPath(b, p);
                }
                using (Pen pen = new Pen(BorderColor, 1))
                {
                    pen.DashStyle = DashStyle.Solid;
                    e.Graphics.DrawPath(pen, p);
                }
            }
            //文字を水平・垂直中央に描く
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            using (Brush b = new SolidBrush(ForeColor))
            {
                // The text is centered in the full ClientRectangle, not in the shrunk outline
                // rectangle r.
                e.Graphics.DrawString(Text, Font, b,ClientRectangle, sf);
            }
            sf.Dispose();
        }

        /// <summary>
        /// 指定したコントロールの絵を作成する
        /// </summary>
        /// <param name="parentControl"></param>
        /// <param name="e"></param>
        private void drawParentControl(Control parentControl, PaintEventArgs e)
		{
			// Bitmap the size of the parent, into which the parent paints only its background.
			using (Bitmap parentImage = new Bitmap(parentControl.Width, parentControl.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
			{
				using (Graphics parentg = Graphics.FromImage(parentImage))
				{
					using (PaintEventArgs parentArgs = new PaintEventArgs(parentg, parentControl.ClientRectangle))
						InvokePaintBackground(parentControl, parentArgs);

				}
				// The button's position in parent coordinates, moved by half the gap between
				// Bounds and ClientRectangle. For example, Left 10, Bounds width 100 and client
				// width 96 give x = 12.
				int x = Left + (int)Math.Floor((Bounds.Width - ClientRectangle.Width) / 2.0);
				int y = Top + (int)Math.Floor((Bounds.Height - ClientRectangle.Height) / 2.0);
				// Copies the parent pixels under the button into the button's client area, one to
				// one.
				e.Graphics.DrawImage(parentImage, ClientRectangle, new Rectangle(x, y, ClientRectangle.Width, ClientRectangle.Height), GraphicsUnit.Pixel);
			}
		}
    }
}
