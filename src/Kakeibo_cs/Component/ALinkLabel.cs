/*
 * A LinkLabel whose click first raises the usual LinkClicked event, then hands Href to
 * Process.Start to open.
 */
using System.Diagnostics;
using System.Windows.Forms;

namespace Kakeibo_cs.Component
{
	/// <summary>
	/// クリックすると Href をブラウザで開くリンク
	/// </summary>
	public class ALinkLabel : LinkLabel
	{
		public string Href { get; set; }

		protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
		{
			base.OnLinkClicked(e);
			Process.Start(this.Href);
		}
	}
}
