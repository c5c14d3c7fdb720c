using System.Drawing;
using System.Windows.Forms;
using Kakeibo_cs.Lib;

namespace Kakeibo_cs.Component
{
	/// <summary>
	/// あんずもじで表示するラベル
	/// </summary>
	class AnzumojiLabel : Label
	{
		public AnzumojiLabel()
		{
			Font font = FontResource.Anzumoji(16);
			// A font of FontResource's PrivateFontCollection breaks once that collection is
			// collected (libgdiplus also draws it as boxes), so the installed family of the same
			// name is used when there is one.
			if (FontResource.IsFontInstalled(font.Name))
			{
				string name = font.Name;
				font.Dispose();
				font = new Font(name, 16, GraphicsUnit.Pixel);
			}
			this.Font = font;
			// GDI (TextRenderer) does not draw fonts of a PrivateFontCollection; GDI+ does.
			this.UseCompatibleTextRendering = true;
		}
	}
}
