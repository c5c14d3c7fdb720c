using System;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Reflection;

namespace Kakeibo_cs.Lib
{
	static class FontResource
	{
		/// <summary>
		/// The font file is read from the executable's directory on the first call; the collection
		/// is kept, since its fonts break once it is collected.
		/// </summary>
		static PrivateFontCollection collection;

		public static Font Anzumoji(int pixel)
		{
			if(collection == null)
			{
				var dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
				var fontPath = Path.Combine(dir, "APJapanesefont.ttf");
				collection = new PrivateFontCollection();
				collection.AddFontFile(fontPath);
			}
			// Families[0] assumes the file defines at least one family. Size is in pixels, not
			// points. libgdiplus draws a private family as boxes, so an installed family of the
			// same name is used where there is one.
			var family = collection.Families[0];
			if(IsFontInstalled(family.Name))
				return new Font(family.Name, pixel, GraphicsUnit.Pixel);
			return new Font(family, pixel, GraphicsUnit.Pixel);
		}

		/// <summary>
		/// 特定のフォントがインストールされているかチェックする
		/// </summary>
		/// <param name="fontName">フォント名</param>
		/// <returns>インストールされていればtrue</returns>
		public static bool IsFontInstalled(string fontName)
		{
			// 指定されたフォント名のインスタンスを生成する
			using(Font checkFont = new Font(fontName, 8))
			{
				// 指定されたフォント名とインスタンスから生成したフォント名が一致するかどうか
				// インスタンスから生成したフォント名が代替フォント名になっていないか
				return (0 == String.Compare(fontName, checkFont.Name, StringComparison.InvariantCultureIgnoreCase));
			}
		}
	}
}
