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
			this.Font = FontResource.Anzumoji(16);
			// GDI (TextRenderer) does not draw fonts of a PrivateFontCollection; GDI+ does.
			this.UseCompatibleTextRendering = true;
		}
	}
}
