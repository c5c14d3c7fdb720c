/*
 * A PictureBox whose only change is the hand cursor shown while the mouse is over it.
 */
using System.Windows.Forms;

namespace Kakeibo_cs.Component
{
	/// <summary>
	/// クリックできる画像。マウスを乗せると手の形のカーソルになる。
	/// </summary>
	public class ClickImage : PictureBox
	{
		public ClickImage()
		{
			this.Cursor = Cursors.Hand;
		}
	}
}
