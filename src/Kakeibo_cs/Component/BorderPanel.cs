/*
 * Draws a one-pixel ColorConst.BorderBrown rectangle around a Panel after its normal background is
 * painted. ResizeRedraw makes the whole control repaint on resize, so the border follows the new
 * edges.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Kakeibo_cs.Component
{
    public class BorderPanel : System.Windows.Forms.Panel
    {
        public BorderPanel()
        {
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            using (Pen p = new Pen(ColorConst.BorderBrown))
            {
                // Width - 1 and Height - 1 keep the right and bottom lines inside the control,
                // because DrawRectangle covers width + 1 pixels.
                e.Graphics.DrawRectangle(p, new Rectangle(0, 0, Width - 1, Height - 1));
            }
        }
    }
}
