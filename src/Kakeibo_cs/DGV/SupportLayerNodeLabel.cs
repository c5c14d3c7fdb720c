/*
 * A fixed-height label that can be highlighted by the mouse or through the ISupportLayerNode
 * calls. Those calls invoke the same mouse handlers directly, so both routes share one highlight
 * path. Enter sets a highlight background unless CanEnter is false, leave restores the parent's
 * background, and painting draws the text with an end ellipsis.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Kakeibo_cs.DGV
{
    /// <summary>
    /// ISupportLayerNode に対応したLabel
    /// </summary>
    public class SupportLayerNodeLabel : Label, ISupportLayerNode
    {
        /// <summary>
        /// 自分でマウス操作した際の表示パターンを変えるか
        /// </summary>
        internal bool CanEnter = true;

        #region コンストラクタ
        // -----------------------------------------------
        // #### コンストラクタ==============================
        // -----------------------------------------------
        /// <summary>
        /// 空のLabel作成
        /// </summary>
        public SupportLayerNodeLabel()
            : base()
        {
            this.AutoEllipsis = true;
            this.AutoSize = false;
            this.TextAlign = ContentAlignment.MiddleLeft;
            // AutoSize is off so this 18 px height holds and long text is cut with an ellipsis
            // instead of making the label grow.
            this.Height = 18;
        }
        #endregion

        #region Overrideto参照
        public void SelectNode()
        {
            this.OnMouseEnter(new EventArgs());
        }

        public void LeaveNode()
        {
            this.OnMouseLeave(new EventArgs());
        }

        public void ClickNode()
        {
            // Simulates a single left-button press at 0,0, so OnMouseDown overrides see the same
            // arguments as a real press in the corner.
            this.OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }

        #endregion

        #region イベント
        // -----------------------------------------------
        // #### イベント==============================
        // -----------------------------------------------
        /// <summary>
        /// マウスカーソルが Control に入ったときの処理
        /// </summary>
        /// <param name="e">
        /// 希望する任意のマウス以外のデータを含む EventArgs
        /// </param>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);

            if (this.CanEnter)
            {
                this.BackColor = Color.FromArgb(167, 233, 183);
            }
        }

        /// <summary>
        /// マウスカーソルが Control から離れたときの処理
        /// </summary>
        /// <param name="e">
        /// 希望する任意のマウス以外のデータを含む EventArgs
        /// </param>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Restores the parent's colour even when CanEnter blocked the highlight. Parent must
            // be set here, since its BackColor is read.
            this.BackColor = this.Parent.BackColor;
        }

        /// <summary>
        /// コントロールの視覚的な外観が変更されるときに発生します
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle textBounds = new Rectangle(0, 0, this.Width, this.Height);
            TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.VerticalCenter;
            // Text is drawn with the control-wide default font, not this label's Font. The
            // background is filled with BackColor so the highlight shows, and NoPrefix keeps & as
            // a literal character.
            TextRenderer.DrawText(e.Graphics, this.Text, Control.DefaultFont, textBounds, this.ForeColor, this.BackColor, flags);
        }
        #endregion
    }
}
