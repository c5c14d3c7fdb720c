using System;
using System.Drawing;

namespace Kakeibo_cs.Component {
	/// <summary>
	/// 選択表示切り替え可能画像
	/// </summary>
	class SelectImage : ClickImage {
		/// <summary>マウスが中に入った時</summary>
		public Bitmap MouseEnterImage { get; set; }
		/// <summary>通常時</summary>
		public Bitmap NormalImage { get; set; }
		/// <summary>選択状態の時</summary>
		public Bitmap SelectedImage { get; set; }

		/// <summary>
		/// 選択状態
		/// </summary>
		bool selected;

		/// <summary>
		/// 選択状態
		/// </summary>
		public bool Selected {
			get {
				return selected;
			}

			set {
				// The state is stored even if the matching image is null, and then the displayed
				// image is left unchanged.
				selected = value;
				if (selected) {
					if (SelectedImage != null) {
						Image = SelectedImage;
					}

				} else {
					if (NormalImage != null) {
						Image = NormalImage;
					}
				}
			}
		}

		/// <summary>
		/// マウスが入った時
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseEnter(EventArgs e) {
			if(MouseEnterImage != null) {
				Image = MouseEnterImage;
			}
			base.OnMouseEnter(e);
		}

		/// <summary>
		/// マウスが出た時
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseLeave(EventArgs e) {
			// While the image is selected, leaving keeps the current image rather than reverting
			// to NormalImage.
			if(NormalImage != null && selected == false) {
				Image = NormalImage;
			}
			base.OnMouseLeave(e);
		}

		/// <summary>
		/// クリックされた時
		/// </summary>
		/// <param name="e"></param>
		protected override void OnClick(EventArgs e) {
			// Clicking shows SelectedImage but does not set the selected flag, so a later
			// MouseLeave can restore NormalImage.
			if(SelectedImage != null) {
				Image = SelectedImage;
			}
			base.OnClick(e);
		}
	}
}
