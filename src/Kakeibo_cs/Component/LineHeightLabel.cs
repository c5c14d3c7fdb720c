/*
 * A Label that wraps its own text and spaces each line by Font.Height plus LineSpace pixels.
 * OnPaint and ChangeSize walk the text the same way: they split it on line breaks, then repeatedly
 * ask getLineStringLength how many characters of the rest fit. Because of this, the line count
 * behind ChangeSize's height equals the number of lines OnPaint draws. The usable width is
 * MaximumSize.Width when that is set, otherwise Width, minus the left and right padding.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using CommonLib;

namespace Kakeibo_cs.Component
{
    /** 1行を指定した高さにできるラベル */
    class LineHeightLabel : Label
    {
        /// <summary>
        /// Extra pixels added below every line, on top of the font height.
        /// </summary>
        private int lineSpace = 2;
        /// <summary>
        /// ChangeSize does nothing unless this is true.
        /// </summary>
        public bool AutoHeight;

        public int LineSpace
        {
            get { return lineSpace; }
            set { lineSpace = value; }
        }

        private int lineWidth
        {
            get
            {
                // A MaximumSize.Width of zero or less counts as no limit, so the control's own
                // Width is used.
                if (MaximumSize.Width <= 0) return Width;

                return MaximumSize.Width;
            }
        }

        public LineHeightLabel()
        {
            //改行は自動にしない
            AutoSize = false;
            BorderStyle = BorderStyle.None;
            BackColor = Color.Transparent;
        }

        /** テキストから自動で高さを計算する */
        public void ChangeSize()
        {
            // The height is recalculated only on request, and only when a width is available.
            if (!AutoHeight) return;
            if (lineWidth == 0) return;
            // Sum of Font.Height + LineSpace over all drawn lines, empty lines included. For
            // example, Font.Height 12, LineSpace 2 and the text "a\n\nb" with every line fitting
            // give 3 × 14 = 42, before padding is added.
            int calcHeight = 0;
            using (StringReader sr = new StringReader(Text))
            {
                using (Graphics g = this.CreateGraphics())
                {
                    //テキストの1行を読めなくなるまでループ
                    while (sr.Peek() > -1)
                    {
                       // ReadLine strips the line-break characters, so only visible text is
                       // measured.
                       string readLineStr = sr.ReadLine();
                        //残り文字数
                       int restLength = readLineStr.Length;
                        //空行の場合は1行分の高さだけ加える
                        if(restLength == 0)
                        {
                            //Fontの高さからラベルの大きさを計算する
                            calcHeight += this.Font.Height + this.LineSpace;

                        }

                        //文末まで計算 
                        int startIndex = 0;
                        // Each pass takes at least one character, so the remaining count always
                        // shrinks.
                        while (restLength > 0)
                        {
                            // Only the unconsumed rest of the line is measured, which is why
                            // startIndex is advanced below.
                            int getLineStrLength = getLineStringLength(g, readLineStr.Substring(startIndex));

                            //継続文字数計算
                            restLength -= getLineStrLength;
                            //取得文字数計算（文末の場合は開始位置だけ移動させて終わる感じ）
                            startIndex += getLineStrLength;

                            //Fontの高さからラベルの大きさを計算する
                            calcHeight += this.Font.Height + LineSpace;

                        }
                    }

                } 
            }
            
            //パディング取扱
            this.Height = calcHeight + this.Padding.Top + this.Padding.Bottom;
        }

        /// <summary>
        /// base.OnPaint is not called, so the Label's own single-block text drawing never runs;
        /// only this wrapped drawing does.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            //幅設定されていない時は何もしない
            if (lineWidth == 0) return;

            Graphics g = e.Graphics;
            // Lines are drawn from the top-left corner; padding changes only the width and the
            // computed height.
            int x = 0;
            int y = 0;

            //解釈文字列数
            using (StringReader sr = new StringReader(Text))
            {
                using (SolidBrush brush = new SolidBrush(ForeColor))
                {
                    //テキストの1行を読めなくなるまでループ
                    while (sr.Peek() > -1)
                    {
                        string strLine = sr.ReadLine();
                        int length = strLine.Length;

                        // An empty line only moves y down by one line.
                        if (length == 0)
                        {
                            //Fontの高さからラベルの大きさを計算する
                            y += this.Font.Height + this.LineSpace;

                        }

                        //文末まで描画解釈文字列数計算
                        int startIndex = 0;
                        while (length > 0)
                        {
                            int getLineStrLength = getLineStringLength(g, strLine.Substring(startIndex));

                            // Draws just the prefix that fits, then steps down one line for the
                            // rest.
                            g.DrawString(strLine.Substring(startIndex, getLineStrLength), Font, brush, x, y);
                            //継続文字数計算
                            length -= getLineStrLength;
                            //取得文字数計算（文末の場合は開始位置だけ移動させて終わる感じ）
                            startIndex += getLineStrLength;

                            //Fontの高さからラベルの大きさを計算する
                            y += this.Font.Height + LineSpace;

                        }
                    }


                }
            }
            
        }

        /// <summary>
        /// ラベル内の1行に描かれる文字数を計算する
        /// </summary>
        /// <param name="g"></param>
        /// <param name="str"></param>
        /// <returns></returns>
        private int getLineStringLength(Graphics g,string str)
        {
            // Finds how many leading characters of str fit in the usable width by measuring
            // prefixes with MeasureString at a layout width of 1000.
            int useWidth = lineWidth;

            //パディング取扱（使える幅の話）
            useWidth -= this.Padding.Left + this.Padding.Right;

            //まず余裕を持って全文を確認してみる
            SizeF allStrWidth = g.MeasureString(str, Font, 1000);
            // If the whole remainder fits, all of it goes on this line.
            if (allStrWidth.Width <= useWidth) return str.Length;

            //1文字あたりの幅を計算して適当な文字数にする
            int tempCount = Math.Max(1, (int)(useWidth / (allStrWidth.Width / str.Length)));
            allStrWidth = g.MeasureString(str.Substring(0, tempCount), Font, 1000);
            // If the guess is too wide, it shrinks; otherwise it grows below.
            if (allStrWidth.Width >= useWidth)
            {
                // Walks down at most 100 characters to the first prefix that is narrower than the
                // usable width; a line holds at least one character, however narrow the label.
                for (int i = 0; i < 100; i++)
                {
                    if (tempCount == 1) return tempCount;
                    tempCount -= 1;
                    allStrWidth = g.MeasureString(str.Substring(0, tempCount), Font, 1000);
                    if (allStrWidth.Width < useWidth) return tempCount;
                }
            }
            else
            {
                // Adds one character at a time until the prefix is wider than the usable width,
                // then returns the last count that fit.
                for (int i = 0; i < 100; i++)
                {
                    tempCount += 1;
                    allStrWidth = g.MeasureString(str.Substring(0, tempCount), Font, 1000);
                    if (allStrWidth.Width > useWidth) return tempCount - 1;
                }

            }

            // Reached when neither walk finds the boundary within 100 steps; the exception reaches
            // OnPaint or ChangeSize.
            throw new Exception("1行に収まる数が計算できません。");
        }
    }
}
