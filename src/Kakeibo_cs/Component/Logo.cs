/*
 * A PictureBox whose setExistNewVersion swaps its image for the version-up logo resource.
 */
using System.Windows.Forms;

namespace Kakeibo_cs.Component
{
	/// <summary>
	/// ロゴ。新しいバージョンがあるときはそれを知らせるロゴに替わる。
	/// </summary>
	public class Logo : PictureBox
	{
		public void setExistNewVersion()
		{
			this.Image = Properties.Resources.logo_version_up;
		}
	}
}
