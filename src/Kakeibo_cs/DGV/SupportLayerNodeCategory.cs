/*
 * A dropdown tile that shows a category icon and a label, which is either a category name or the
 * content of a favorite. The constructor picks the tile size and a font-sizing rule. Once the tile
 * has a parent, it renders the icon and the label, drawn character by character, into a
 * transparent bitmap. The isEnter flag, set by mouse hover or by SelectNode and LeaveNode, makes
 * the background paint a rounded fill in an income or expense color. Right clicks are passed to
 * ShowContextMenu when it is set.
 */
namespace Kakeibo_cs.DGV {
    using System.Drawing;
    using System.Windows.Forms;

    using Kakeibo_cs.Lib;
    using System;
    using System.Drawing.Text;
    using CommonLib;

    /// <summary>ドロップダウン子要素(表示枠のみ)</summary>
    public class SupportLayerNodeCategory : PictureBox, ISupportLayerNode {
        /// <summary>カーソル矩形内か</summary>
        private bool      isEnter;

        /// <summary>ハイライト色</summary>
        private Color     enterBgColor;

        /// <summary>カテゴリデータ</summary>
        private CategoryData category;

        /// <summary>カテゴリ情報を返すプロパティ</summary>
        public CategoryData Category { get { return category; } }

        /// <summary>ハイライト色 : 収入</summary>
        protected Color colorEnterIncome      = Color.FromArgb(167, 233, 183);

        /// <summary>ハイライト色 : 支出</summary>
        protected Color colorEnterExpenditure = Color.FromArgb(239, 190, 191);

        /// <summary>
        /// Returns the font pixel size and the factor applied to each glyph advance for a label, so
        /// longer labels fit the fixed tile width.
        /// </summary>
        private delegate void PixelGetter(string str, out int pixel, out float magnification);

        /// <summary>
        /// Set by each constructor before ParentChanged can fire, because DrawAnzumoji calls it
        /// while the bitmap is being built.
        /// </summary>
        private PixelGetter   getPixel;

        // 右クリック動作
        public Action<Control, MouseEventArgs>  ShowContextMenu;

        /// <summary>コントラクタ</summary>
        /// <param name="category"></param>
        public SupportLayerNodeCategory(CategoryData category) {
            // The Size set next must already be in place when a parent is assigned, since the
            // bitmap takes this control's Width and Height.
            construct(category);
            Size = GetCategorySize();
            Text = category.Name;
            getPixel = anzumojiPixelCategory;
        }

        /// <summary>
        /// A favorite tile is 105 pixels wide and shows fav.Content, but its icon and highlight
        /// color still come from fav.Category.
        /// </summary>
        public SupportLayerNodeCategory(AccountFavoriteData fav) {
            construct(fav.Category);
            Size = GetFavoriteSize();
            Text = fav.Content;
            getPixel = anzumojiPixelFavorite;
        }

        private void construct(CategoryData category) {
            this.category = category;
            // Any value other than Expenditure gets the income color.
            enterBgColor  = (category.InEx == CategoryInEx.Expenditure) ? colorEnterExpenditure : colorEnterIncome;

            // Rendering waits for a parent because the background copies the parent's BackColor.
            ParentChanged += SupportLayerNodeCategory_ParentChanged;
        }

        public static Size GetCategorySize() { return new Size(76, 24); }
        public static Size GetFavoriteSize() { return new Size(105, 24); }

        /// <summary>親クラスにセットされたとき</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SupportLayerNodeCategory_ParentChanged(object sender, EventArgs e) {
            // The background and bitmap are only built once a parent exists; a ParentChanged event
            // that removes the tile leaves them as they are.
            if (this.Parent == null) return;
            // The tile takes the parent's color so that only the rounded hover fill stands out
            // from the surrounding panel.
            BackColor                       = this.Parent.BackColor;
            // The bitmap is sized from the current Width and Height, so Size must already be set.
            // It is transparent apart from the icon and text, which lets the hover fill from
            // OnPaintBackground show through. The bitmap of an earlier parent is released.
            Image oldImage                  = this.Image;
            this.Image = new Bitmap(Width, Height);
            oldImage?.Dispose();

            // アイコン、テキストの設定
            Graphics g                      = Graphics.FromImage(Image);
            // アイコン
            g.DrawImage(category.IconImage, 1, 1);
            // The label is painted into the bitmap itself, so normal PictureBox painting redraws
            // it without running this code again.
            DrawAnzumoji(g);
            g.Dispose();
        }


        // あんずもじ表示
        public void DrawAnzumoji(Graphics g) {
            string str                            = Text;

            g.TextRenderingHint             = TextRenderingHint.ClearTypeGridFit;
            // フォント
            getPixel(str, out int fPixel, out float magnification);
            Font font                       = FontResource.Anzumoji(fPixel);
            g.TextRenderingHint             = TextRenderingHint.AntiAlias;
            using (Brush brush              =new SolidBrush(Color.FromArgb(255, 10, 10, 10)))
            using (StringFormat stringFormat =new StringFormat()) {
                // テキストの位置合わせする
                stringFormat.LineAlignment      =StringAlignment.Center;

                // x方向　アイコンの後 (文字毎にピクセルで計算する)
                int x               = 23;
                // With LineAlignment set to Center, each glyph is centred on y = 13, close to the
                // middle of the 24-pixel tile height.
                float cy            = 13;
                foreach (char c in str) {
                    // Each glyph is measured with the unscaled font, and only the advance that
                    // follows is scaled.
                    SizeF cs        = CharFunc.FontSize(c, g, font);
                    // 'ッ' is moved 3 pixels right before it is drawn, and every later character is
                    // shifted by the same amount.
                    if (c == 'ッ') {
                        x          += 3;
                    }
                    g.DrawString(c.ToString(), font, brush, x, cy, stringFormat);
                    // Each glyph advance is scaled by the magnification and truncated to whole
                    // pixels, so text is squeezed without changing the font size. Example: a
                    // measured width of 15.0 at 0.6 advances x by 9.
                    x              += (int)(cs.Width * magnification);
                }
            }
        }

        /// <summary>あんずもじ描画:分類名列</summary>
        private void anzumojiPixelCategory(string str, out int fontPixel, out float magnification) {
            // Default is 16 px at full spacing; each branch below returns as soon as a length
            // threshold matches.
            fontPixel       = 16;
            magnification   = 1f;
            // Example: "Food" is alphanumeric with length 4, which gives 0.8 at 16 px. "交通費" is
            // mixed with length 3, which gives 0.7. A mixed label of 5 or more characters gives 14
            // px at 0.5.
            if (isAlnumOnly(str)) {
                // 半角英数だけ
                if (str.Length <= 3)  return;
                if (str.Length <= 5) { magnification = 0.8f; return;  }
                magnification = 0.6f;
                fontPixel = 15;
            } else {
                // 全角混じり
                if (str.Length <= 2) return;
                if (str.Length == 3) { magnification = 0.7f; return;  }
                if (str.Length == 4) { magnification = 0.6f; fontPixel = 15;  return; }
                fontPixel     = 14;
                magnification = 0.5f;
            }
        }

        /// <summary>あんずもじ描画:お気に入り</summary>
        private void anzumojiPixelFavorite(string str, out int fontPixel, out float magnification) {
            fontPixel       = 16;
            magnification   = 1f;
            // The thresholds are looser than for categories because the favorite tile is wider.
            // Example: 7 alphanumeric characters give 0.7 at 16 px. A mixed label of exactly 6
            // gives 0.6 at 15 px, and one of 7 or more gives 0.6 at 14 px.
            if (isAlnumOnly(str)) {
                // 半角英数だけ
                if (str.Length <= 4) return;
                if (str.Length <= 6) { magnification = 0.8f; return; }
                if (str.Length <= 8) { magnification = 0.7f; return; }
                magnification = 0.6f;
                fontPixel = 15;
            } else {
                // 全角混じり
                if (str.Length <= 2) return;
                if (str.Length  == 3) { magnification = 0.9f; return; }
                if (str.Length  <= 5) { magnification = 0.7f; return; }
                if (str.Length  <= 6) { magnification = 0.6f; fontPixel = 15; return; }
                magnification = 0.6f;
                fontPixel     = 14;
            }
        }

        /// <summary>全部半角英数か</summary>
        private bool isAlnumOnly(string str) {
            bool ret = true;
            foreach (char c in str) {
                // A space makes the result false whatever IsAlnum returns for it. An empty string
                // leaves ret true, so it takes the alphanumeric branch with default sizing.
                if (!CharFunc.IsAlnum(c) || (c == ' ')) {
                    ret = false;
                    break;
                }
            }
            return ret;
        }


        // MS表示
        public void DrawMS(string str) {
            // This draws over the bitmap built in the parent handler, so call it only after the
            // tile has a parent. The text runs from x = 24 to the right edge and gets an ellipsis
            // if it is too long.
            using (Graphics g =Graphics.FromImage(Image)) {
                Rectangle rect  = ClientRectangle;
                rect.X          = 24;
                rect.Width     -= rect.X;

                TextFormatFlags flg  = TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter;
                TextRenderer.DrawText(g, str, Control.DefaultFont, rect, ForeColor, BackColor, flg);
            }
            
        }

        /// <summary>Encoder取得</summary>
        private static System.Drawing.Imaging.ImageCodecInfo GetEncoderInfo(string mimeType) {
            // Returns the first encoder whose MIME type matches exactly, or null when none does.
            var encoders                = System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders();
            foreach (var info in encoders) {
                if (info.MimeType  == mimeType) return info;
            }
            return null;
        }

        /// <summary>カテゴリ選択時:ハイライト</summary>
        public void SelectNode() {
            // Reuses the hover handler so keyboard or programmatic selection shows the same fill
            // and hand cursor as the mouse.
            OnMouseEnter(new EventArgs());
        }

        /// <summary>カテゴリ非選択時:解除</summary>
        public void LeaveNode() {
            OnMouseLeave(new EventArgs());
        }

        /// <summary>カテゴリ選択時:クリック</summary>
        public void ClickNode() {
            // Builds a left-button press with one click at (0, 0), so MouseDown subscribers handle
            // it like a real click.
            this.OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }


        /// <summary>背景の描画</summary>
        /// <param name="pevent"></param>
        protected override void OnPaintBackground(PaintEventArgs pevent) {
            // The base call paints BackColor, which is the parent's color. The rounded fill below
            // is added only while isEnter is true.
            base.OnPaintBackground(pevent);

            if (!isEnter) return;
            
            Rectangle rect        = this.ClientRectangle;
            // Shrinking by 1 keeps the right and bottom arcs inside the client area.
            rect.Height          -= 1;
            rect.Width           -= 1;
            // 角丸の半径
            int radius            = 3;

            using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath()) {
                // 角丸矩形を描くためのパスを作成する
                path.StartFigure();
                // The arcs go clockwise from the top-right corner. radius is used as the arc's
                // bounding size, so each corner sits in a 3-pixel box. CloseFigure joins the arcs
                // with straight edges.
                path.AddArc(rect.Right - radius, rect.Top,            radius, radius, 270, 90);
                path.AddArc(rect.Right - radius, rect.Bottom - radius,radius, radius,   0, 90);
                path.AddArc(rect.Left,           rect.Bottom - radius,radius, radius,  90, 90);
                path.AddArc(rect.Left,           rect.Top,            radius, radius, 180, 90);
                path.CloseFigure();
                // Anti-aliasing smooths the small corner arcs.
                pevent.Graphics.SmoothingMode =
                    System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                //指定された色で、G (Graphics) の path で囲まれた領域を塗りつぶす
                using (SolidBrush brush = new SolidBrush(enterBgColor))
                    pevent.Graphics.FillPath(brush, path);
            }
        }

        /// <summary>カーソルがコントロール内に入った</summary>
        /// <param name="e"></param>
        protected override void OnMouseEnter(EventArgs e) {
            isEnter = true;
            // Invalidate forces a repaint, so OnPaintBackground adds the fill now that isEnter is
            // true.
            this.Invalidate();
            Cursor = Cursors.Hand;
        }

        /// <summary>カーソルがコントロールから出た</summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e) {
            isEnter = false;
            // The repaint drops the fill because OnPaintBackground returns early when isEnter is
            // false.
            this.Invalidate();
            Cursor = Cursors.Default;
        }

        /// <summary>右メニューの実行</summary>
        /// <param name="e"></param>
        protected override void OnMouseClick(MouseEventArgs e) {
            // The base call comes first, so MouseClick subscribers run before the context menu
            // opens.
            base.OnMouseClick(e);

            // Only the right button is forwarded, and only when a handler is assigned. Other
            // clicks get nothing beyond the base behavior.
            if ((e.Button == MouseButtons.Right) && (ShowContextMenu != null))
                ShowContextMenu(this, e);

        }
    }
}
