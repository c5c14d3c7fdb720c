/*
 * Popup form that, while shown, is MousePreview's click client and hides when a click lands
 * outside it; it shows without activation, and a click on the form itself reactivates the owner.
 */
using System;
using System.Linq;
using System.Windows.Forms;
namespace Kakeibo_cs.Component
{
	/// <summary>
	/// ポップアップ
	/// 
	/// このフォームの外側がクリックされると隠れる。
	/// </summary>
	public class HideForm : ChildForm, CommonLib.IMouseClickPreviewClient
	{
		/// <summary>
		/// 表示Enable処理
		/// </summary>
		public virtual void Enable()
		{
			CommonLib.MousePreview.ClickClient = this;
			this.Show();
			this.BringToFront();
		}

		/// <summary>
		/// 表示Disable処理。このクラスのインスタンスでのみ推奨。
		/// </summary>
		public virtual void Disable()
		{
			CommonLib.MousePreview.ClickClient = null;
			this.Hide();
		}

		// 表示時にアクティブにしない。
		protected override bool ShowWithoutActivation
		{
			get
			{
				return true;
			}
		}
		public bool ClickPreview(Control clickControl, MouseButtons button)
		{
			// Contains is true only for descendants, so clicks on child controls fall through to
			// false untouched.
			if(!this.Contains(clickControl))
			{
				if(clickControl == this)
				{
					// このフォーム自体をクリック。
					Owner.Activate();
					return true;
				}
				else
				{
					// このフォーム以外をクリックしたとき。
					this.Disable();
				}
			}
			return false;
		}
	}
}
