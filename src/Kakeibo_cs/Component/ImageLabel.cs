using System.Drawing;
using System.Windows.Forms;

namespace Kakeibo_cs.Component
{
	/// <summary>
	/// 画像の部品を左から順に並べて描くラベル
	/// 
	/// DrawInit で消して左端に戻り、DrawImage で部品を描いてその幅だけ右へ進む。
	/// </summary>
	public class ImageLabel : PictureBox
	{
		/// <summary>
		/// 次の部品を描く横位置
		/// </summary>
		private int x;

		public void DrawInit()
		{
			// The label's own bitmap is made, or made again, at the control's size.
			if (this.Image == null || this.Image.Size != this.Size)
			{
				this.Image = new Bitmap(this.Width, this.Height);
			}
			using (Graphics g = Graphics.FromImage(this.Image))
			{
				g.Clear(Color.Transparent);
			}
			this.x = 0;
		}

		/// <summary>
		/// image の srcRect の部分を今の位置に描き、その幅だけ右へ進む
		/// </summary>
		public void DrawImage(Image image, Rectangle srcRect)
		{
			using (Graphics g = Graphics.FromImage(this.Image))
			{
				g.DrawImage(image, new Rectangle(this.x, 0, srcRect.Width, srcRect.Height), srcRect, GraphicsUnit.Pixel);
			}
			this.x += srcRect.Width;
		}

		/// <summary>
		/// 次の部品までの間隔をあける
		/// </summary>
		public void PlusX(int x)
		{
			this.x += x;
		}
	}
}
