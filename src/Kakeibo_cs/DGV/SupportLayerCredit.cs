/*
 * Shows a drop-down layer listing the credit entries from a new CreditList, one stacked label per
 * entry whose Use flag is set. Init must run before the layer is shown, because it builds and
 * sizes the labels. A left press on a label raises SetCredit with that entry and then calls
 * Disable. A right click shows an edit menu that opens the credit settings page. With no entries
 * in use, only a message label is shown and isShowActive is turned off.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Kakeibo_cs.Lib;

namespace Kakeibo_cs.DGV
{
	public class SupportLayerCredit : ComboBoxCustomSupportLayer
	{
		/// <summary>
		/// Raised with the pressed label's CreditData, just before the layer calls Disable.
		/// </summary>
		public event Action<CreditData> SetCredit;

		CreditList credit;

		#region 初期化
		public SupportLayerCredit() {
			InitializeComponent();

			isShowActive = true;
			this.MinimumSize = new Size(85, 2);
		}

		/// <summary>
		/// コンポーネントを生成する。
		/// </summary>
		public void Init(int columnWidth) {
			credit = new CreditList();
			this.SuspendLayout();
			int count = 0;
			int height = 0;
			if (credit.UseCount > 0) {
				this.Width = columnWidth;
				foreach (CreditData data in credit.Rows) {
					// Skipped rows do not advance count, so labels for shown rows take consecutive
					// vertical slots.
					if (!data.Use) continue;
					SupportLayerNodeLabel lbl = create(count, data);
					nodeList.Add(lbl);
					lbl.MouseClick += new MouseEventHandler(lbl_MouseClick);
					count++;
					height += lbl.Height;
				}
			} else {
				SupportLayerNodeLabel lbl = createMessage();
				nodeList.Add(lbl);
				height += lbl.Height;
				// The message label is auto-sized, so the layer's width follows its text plus the
				// left and right borders instead of columnWidth.
				this.Width = this.Controls[0].Width + (border.Left + border.Right);
				isShowActive = false;
			}
			// For example, three labels 20 high with borders of 1 give a height of 62.
			this.Height = height + border.Top + border.Bottom;
			this.ResumeLayout(false);

			this.SizeChanged += new EventHandler(sizeChangedForLabel);
		}

		#region Handler
		void lbl_MouseClick(object sender, MouseEventArgs e) {
			// Left presses are handled by the MouseDown lambda added in create.
			if (e.Button != MouseButtons.Right) return;
			contextMenuStripEdit.Show((Control)sender, e.Location);
		}
		#endregion

		#region 生成ルーチン
		SupportLayerNodeLabel create(int i, CreditData data) {
			SupportLayerNodeLabel lbl = new SupportLayerNodeLabel();
			// The width is taken from the layer, which Init has already set to columnWidth.
			lbl.Size = new Size(this.Width - (border.Left + border.Right), lbl.Height);
			lbl.Location = new Point(border.Top, border.Left + lbl.Height * i);
			lbl.Name = "supportLayerNodeCredit" + i;
			lbl.Text = data.Name;
			lbl.MouseDown += (sender, e) => {
				if (e.Button != MouseButtons.Left) return;
				SetCredit(data);
				Disable();
			};
			this.Controls.Add(lbl);
			return lbl;
		}
		SupportLayerNodeLabel createMessage() {
			SupportLayerNodeLabel lbl = new SupportLayerNodeLabel();
			lbl.CanEnter = false;
			lbl.Text = "登録がありません。";
			lbl.Padding = new Padding(3);
			lbl.AutoSize = true;
			lbl.Location = new Point(border.Top, border.Left);
			this.Controls.Add(lbl);
			return lbl;
		}
		#endregion
		#endregion

		private void toolStripMenuItem編集_Click(object sender, EventArgs e) {
			// Reached from the edit menu item, which is shown by a right click on an entry.
			PageController.ShowUcSetting("Credit");
		}

		#region Designer
		private System.ComponentModel.IContainer components = null;
		private ContextMenuStrip contextMenuStripEdit;
		private ToolStripMenuItem toolStripMenuItem編集;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.contextMenuStripEdit = new ContextMenuStrip(this.components);
			this.toolStripMenuItem編集 = new ToolStripMenuItem();
			this.contextMenuStripEdit.SuspendLayout();
			this.SuspendLayout();
			// 
			// contextMenuStripEdit
			// 
			this.contextMenuStripEdit.BackColor = Color.FromArgb(238, 238, 238);
			this.contextMenuStripEdit.Items.AddRange(new ToolStripItem[] {
				this.toolStripMenuItem編集});
			this.contextMenuStripEdit.Name = "contextMenuStrip1";
			this.contextMenuStripEdit.RenderMode = ToolStripRenderMode.Professional;
			this.contextMenuStripEdit.ShowImageMargin = false;
			this.contextMenuStripEdit.Size = new Size(128, 48);
			// 
			// toolStripMenuItem編集
			// 
			this.toolStripMenuItem編集.BackColor = Color.FromArgb(238, 238, 238);
			this.toolStripMenuItem編集.Name = "toolStripMenuItem編集";
			this.toolStripMenuItem編集.Size = new Size(127, 22);
			this.toolStripMenuItem編集.Text = "編集";
			this.toolStripMenuItem編集.Click += new EventHandler(this.toolStripMenuItem編集_Click);
			// 
			// SupportLayerCredit
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(300, 300);
			this.Name = "SupportLayerCredit";
			this.contextMenuStripEdit.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
