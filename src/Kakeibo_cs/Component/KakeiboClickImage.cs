/*
 * A text-like clickable image that, while the pointer is over it and clicking is enabled, paints a
 * rounded, tinted border as its background instead of the plain one. MouseEnter and MouseLeave
 * flip a flag and call Invalidate, and the background painter reads that flag on the repaint.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Kakeibo_cs.Lib;

namespace Kakeibo_cs.Component
{
    /// <summary>
    /// クリックできる画像(見た目は普通の文字列)
    /// 
    /// マウスを重ねたらボタンみたいにまわりで色を変える
    /// さらに、クリックし続けたら影になったように見せることもできるが、
    /// 面倒なので、マウスを乗せるとボタンっぽくなるだけ
    /// </summary>
    public class KakeiboClickImage : ClickImage
    {
        /// <summary>
        /// ボタンっぽくするかどうか
        /// </summary>
        private bool canClick = true;
        /// <summary>
        /// Setting this also changes the cursor, so a hand shows only while the control acts like a
        /// button.
        /// </summary>
        public bool CanClick
        {
            get { return canClick; }
            set
            {
                canClick = value;
                this.Cursor = value ? Cursors.Hand : Cursors.Default;
            }
        }

        /// <summary>
        /// マウスが乗っているかどうか
        /// 
        /// MouseHoverを使うと、文字をかくと「描画中のマウスカーソルが乗ってしまう」
        /// ので、MouseEnter と MouseLeave を使う
        /// </summary>
        private bool isMouseEnter;

        /// <summary>
        /// 背景のペイント用
        /// </summary>
        /// <param name="pevent"></param>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // Both conditions are needed: with CanClick off, hovering leaves the ordinary
            // background.
            if (isMouseEnter && CanClick)
            {
                // The rectangle covers the whole control from its top-left corner.
                Rectangle rect = new Rectangle(0, 0, Width, Height);
                // The border colour, a fixed tan fill and the parent's back colour are passed to
                // RoundBorder.Draw.
                RoundBorder.Draw(pevent.Graphics, rect, ColorConst.BorderBrown,
                    Color.FromArgb(232, 212, 189), Parent.BackColor);
            }
            else
            {
                base.OnPaintBackground(pevent);
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            isMouseEnter = true;
            // Invalidate forces a repaint so the border appears at once rather than on the next
            // unrelated redraw.
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            isMouseEnter = false;
            // Repaints so the border is cleared once the pointer leaves.
            Invalidate();
            base.OnMouseLeave(e);
        }
    }
}
