/*
 * Shows a list of earlier contents under the cell being edited and lets the user pick one. `fill`
 * rebuilds one label per candidate from `AccountSuggest`, using the edited row's date and category
 * plus the typed text. It returns the candidate count, which `Suggest` and `SwitchVisible` use to
 * decide whether the layer opens. `fill` also clears `currentNodeIndex` and `nodeList`, which the
 * base class shares for keyboard selection. A left click on a label closes the layer and raises
 * `SelectContent` with that label's text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Kakeibo_cs.Lib;

namespace Kakeibo_cs.DGV
{
	/// <summary>
	/// 内容の入力中に、前に書いた内容 (AccountSuggest) を候補としてセルの下に出す
	/// </summary>
	public class SupportLayerContent : ComboBoxCustomSupportLayer
	{
		/// <summary>
		/// A handler must be attached before any label can be clicked, because `create` raises this
		/// event directly.
		/// </summary>
		public event Action<string> SelectContent;

		public SupportLayerContent() {
			this.MinimumSize = new Size(85, 2);
			// 隠れているときの↑↓は、今の入力で候補を作り直してから選ぶ
			this.KeyUpDownNotVisible += () => fill(editingText());
		}

		/// <summary>
		/// IMEの変換中の文字列が変わったとき。入力済みの文字列に続けて候補を探す。
		/// </summary>
		internal void immInput_CompositionChanged(string composition) {
			// The composition goes after the committed text, so editing text "ga" with composition
			// "s" searches for "gas".
			Suggest(editingText() + composition);
		}

		/// <summary>
		/// 入力中の文字列で候補を探し、あれば表示、なければ閉じる
		/// </summary>
		public void Suggest(string text) {
			if (fill(text) > 0) {
				Enable();
			} else {
				Disable();
			}
		}

		public override void SwitchVisible() {
			// While hidden, the layer opens only if there is at least one candidate, so an empty
			// list never shows; while visible it always goes to the base.
			if (!Visible && fill(editingText()) == 0) return;
			base.SwitchVisible();
		}

		/// <summary>
		/// 編集中の行の月とカテゴリーで候補を作る。候補の数を返す。
		/// </summary>
		private int fill(string text) {
			// No cell, or a grid other than Kakeibo, yields zero candidates, which makes `Suggest`
			// close the layer.
			if (RelationCell == null || !(RelationCell.DataGridView is Kakeibo)) return 0;
			AccountRow row = ((Kakeibo)RelationCell.DataGridView).GetData(RelationCell.RowIndex);
			// The row's time of day is dropped, so candidates depend only on its calendar date,
			// its category and the text.
			var result = new AccountSuggest(row.Date.Date).GetContentSuggest(row.Category, text);

			this.SuspendLayout();
			// The old selection index would point into the discarded list, so it is cleared with
			// the labels.
			currentNodeIndex = null;
			nodeList.Clear();
			// Disposing a child control removes it from `Controls`, which is why this loop ends.
			while (Controls.Count > 0) {
				Controls[0].Dispose();
			}
			// The width must be set before the labels are created, because `create` sizes each
			// label from `this.Width`.
			this.Width = RelationCell.OwningColumn.Width;
			int height = 0;
			foreach (string content in result.Rows) {
				SupportLayerNodeLabel lbl = create(nodeList.Count, content);
				nodeList.Add(lbl);
				height += lbl.Height;
			}
			// For example, three labels 20 high with a 1-pixel border top and bottom give a height
			// of 62.
			this.Height = height + border.Top + border.Bottom;
			this.ResumeLayout(false);
			return nodeList.Count;
		}

		private string editingText() {
			if (RelationCell == null || RelationCell.DataGridView == null || RelationCell.DataGridView.EditingControl == null) return "";
			return RelationCell.DataGridView.EditingControl.Text;
		}

		SupportLayerNodeLabel create(int i, string content) {
			SupportLayerNodeLabel lbl = new SupportLayerNodeLabel();
			lbl.Size = new Size(this.Width - (border.Left + border.Right), lbl.Height);
			// Labels stack by index under the top border, so label 2 sits at `border.Top + 2 *
			// lbl.Height`.
			lbl.Location = new Point(border.Left, border.Top + lbl.Height * i);
			lbl.Name = "supportLayerNodeContent" + i;
			lbl.Text = content;
			// 左ボタンで選んで閉じる
			lbl.MouseDown += (sender, e) => {
				if (e.Button != MouseButtons.Left) return;
				// The layer closes before the handler runs, so the handler sees it already hidden.
				Disable();
				SelectContent(content);
			};
			this.Controls.Add(lbl);
			return lbl;
		}
	}
}
