/*
 * A Label that behaves like a link: it shows a hand cursor and underlines its text while the
 * pointer is over it. Once IsSelected is set, it turns bold, shows the default cursor and stops
 * reacting to hover. RaiseMouseEnter and RaiseMouseLeave let other code apply the same hover
 * styling as real mouse movement. Each style change swaps in a newly built Font.
 */
using System;
using System.Windows.Forms;

namespace Kakeibo_cs.Component
{
    class ClickLabel : Label
    {
        /// <summary>
        /// False at start, so a new label reacts to hover.
        /// </summary>
        private bool isSelected = false;
        public bool IsSelected
        {
            get { return this.isSelected; }
            set
            {
                this.isSelected = value;
                if (this.isSelected)
                {
                    this.Font.Dispose();
                    // Bold alone replaces any hover underline, and the default cursor shows the
                    // label is no longer clickable.
                    this.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    this.Font.Dispose();
                    this.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Regular);
                    // Going back to regular style and the hand cursor turns hover styling on
                    // again.
                    this.Cursor = Cursors.Hand;
                }
            }
        }

        public ClickLabel()
        {
            // Building the font from only its name and size gives it the regular style.
            this.Font = new System.Drawing.Font(this.Font.Name, this.Font.SizeInPoints);
            this.Cursor = Cursors.Hand;//マウスカーソルが変わる
            this.ForeColor = System.Drawing.Color.FromArgb(90, 54, 55);
        }

        public void RaiseMouseEnter()
        {
            this.OnMouseEnter(new EventArgs());
        }

        public void RaiseMouseLeave()
        {
            this.OnMouseLeave(new EventArgs());
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            // The base call comes first, so MouseEnter handlers still run when the label is
            // selected.
            base.OnMouseEnter(e);
            //決められてたら無視
            if (this.isSelected) return;
            //カーソル付けたときにアンダーライン付ける
            this.Font.Dispose();
            this.Font = new System.Drawing.Font(this.Font.Name, this.Font.SizeInPoints, System.Drawing.FontStyle.Underline);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // A selected label keeps its bold font when the pointer leaves.
            if (this.isSelected) return;
            this.Font.Dispose();
            // Building from name and size drops the underline added on enter.
            this.Font = new System.Drawing.Font(this.Font.Name, this.Font.SizeInPoints);
        }
    }
}
