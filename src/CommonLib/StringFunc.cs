using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace CommonLib
{
	public static class StringFunc
	{
		/// <summary>
		/// The size of str drawn in one line with font, measured as the grid draws cell text.
		/// </summary>
		public static SizeF StringSize(string str, Font font)
		{
			return TextRenderer.MeasureText(str, font);
		}

		/// <summary>
		/// True when str is not empty and every character is a kanji (漢字 or 々).
		/// </summary>
		public static bool IsKanji(string str)
		{
			return Regex.IsMatch(str, "^[\u3005\u3400-\u4DBF\u4E00-\u9FFF\uF900-\uFAFF]+$");
		}
	}

	public static class CharFunc
	{
		/// <summary>
		/// The size of one character drawn with g.DrawString, without the padding DrawString adds
		/// around a string; a space keeps its width.
		/// </summary>
		public static SizeF FontSize(char c, Graphics g, Font font)
		{
			using(var format = (StringFormat)StringFormat.GenericTypographic.Clone())
			{
				format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
				return g.MeasureString(c.ToString(), font, PointF.Empty, format);
			}
		}

		/// <summary>
		/// 半角英数字か。
		/// </summary>
		public static bool IsAlnum(char c)
		{
			return (c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z');
		}
	}
}
