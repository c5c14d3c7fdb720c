using System;
using System.Drawing;
using Kakeibo_cs.Properties;

namespace Kakeibo_cs.Component
{
	/// <summary>
	/// 画面の日付見出し
	/// 
	/// 数字は HeadingLabelNumber (0～9 の 10 文字を同じ幅で横に並べた画像)、
	/// 年・月・日は HeadingLabelDate の左から 13 ピクセルずつの文字で描く。
	/// 例: 2024年1月5日 は 数字 6 文字 + 3 文字。
	/// </summary>
	public class HeadingLabel : ImageLabel
	{
		/// <summary>HeadingLabelDate の中の 年・月・日 の幅</summary>
		private const int unitWidth = 13;
		private const int unitYear = 0;
		private const int unitMonth = 1;
		private const int unitDay = 2;

		/// <summary>年月 (例: 2024年1月)</summary>
		public void DrawYm(DateTime date)
		{
			this.drawNumber(date.Year);
			this.drawUnit(unitYear);
			this.drawNumber(date.Month);
			this.drawUnit(unitMonth);
		}

		/// <summary>年月日 (例: 2024年1月5日)</summary>
		public void DrawYmd(DateTime date)
		{
			this.DrawYm(date);
			this.drawNumber(date.Day);
			this.drawUnit(unitDay);
		}

		/// <summary>
		/// 描いた画像を表示に反映する
		/// </summary>
		public void DrawFinish()
		{
			this.Invalidate();
		}

		private void drawNumber(int number)
		{
			Bitmap strip = Resources.HeadingLabelNumber;
			int width = strip.Width / 10;
			foreach (char c in number.ToString())
			{
				this.DrawImage(strip, new Rectangle((c - '0') * width, 0, width, strip.Height));
			}
		}

		private void drawUnit(int index)
		{
			Bitmap units = Resources.HeadingLabelDate;
			this.DrawImage(units, new Rectangle(index * unitWidth, 0, unitWidth, units.Height));
		}
	}
}
