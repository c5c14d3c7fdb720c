/*
 * Provides a borderless drop-down panel, shown under a grid cell without taking focus, that holds
 * nodes laid out in rows of horizontalNodeCount. Enable registers the panel as the mouse click
 * preview client, places it under RelationCell and shows it. Disable leaves the current node,
 * unregisters the panel and hides it. KeyDownProcess drives keyboard selection: Up or Down opens
 * the panel at the last or first node, the arrow keys move through the grid via keySelectNode,
 * Return picks the node and Escape closes. ClickPreview closes the panel on clicks outside it and
 * outside the related text box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonLib;
using Kakeibo_cs.Component;
using Keys = System.Windows.Forms.Keys;
using Object = System.Object;
using Point = System.Drawing.Point;
using Rectangle = System.Drawing.Rectangle;
using Pens = System.Drawing.Pens;
using Color = System.Drawing.Color;

namespace Kakeibo_cs.DGV {
	public class ComboBoxCustomSupportLayer : ChildForm, IMouseClickPreviewClient {
		protected Padding border = new Padding(1);
		public DataGridViewCell RelationCell;

		public event Action KeyUpDownNotVisible;

		public Padding CellBorder;

		protected List<ISupportLayerNode> nodeList = new List<ISupportLayerNode>();

		/// <summary>
		/// Null means no node is selected; otherwise this is an index into nodeList.
		/// </summary>
		protected int? currentNodeIndex;
		internal int? CurrentNodeIndex {
			get { return currentNodeIndex; }
		}
		/// <summary>
		/// When true, ClientWasActive reopens the panel.
		/// </summary>
		protected bool isShowActive;

		/// <summary>
		/// Nodes per row used by keySelectNode; the default of 1 makes a single vertical column.
		/// </summary>
		protected int horizontalNodeCount = 1;

		/// <summary>
		/// Show then displays the form without taking focus from the cell editor.
		/// </summary>
		protected override bool ShowWithoutActivation {
			get { return true; }
		}

		/// <summary>
		/// Calling Disable here starts the panel hidden and not registered for click previews.
		/// </summary>
		public ComboBoxCustomSupportLayer() {
			Disable();
			BackColor = Color.FromArgb(248, 248, 248);
			FormBorderStyle = FormBorderStyle.None;
		}

		public void Enable() {
			MousePreview.ClickClient = this;
			if (RelationCell != null) {
				SetPositionUnderDataGridViewCell(RelationCell, CellBorder);
			}
			Show();
		}

		/// <summary>
		/// The selected node is left before its index is cleared, so it does not stay highlighted
		/// on the next open.
		/// </summary>
		public void Disable() {
			if (currentNodeIndex != null) {
				nodeList[(int)currentNodeIndex].LeaveNode();
				currentNodeIndex = null;
			}
			MousePreview.ClickClient = null;
			Hide();
		}

		public virtual void SwitchVisible() {
			if (Visible) {
				Disable();
			} else {
				Enable();
			}
		}

		/// <summary>
		/// WM_MOUSEACTIVATE answered with MA_NOACTIVATE here, bypassing the base handler, so clicks
		/// on the panel are not processed through the default activation path.
		/// </summary>
		protected override void WndProc(ref Message m) {
			/*アクティブにしない*/
			const int MA_NOACTIVATE = 0x0003;
			const int WM_MOUSEACTIVATE = 0x0021;
			if (WM_MOUSEACTIVATE == m.Msg) {
				m.Result = (IntPtr)MA_NOACTIVATE;
				return;
			}
			base.WndProc(ref m);
		}

		public virtual void ClientWasActive() {
			if (isShowActive) {
				Enable();
			}
		}

		/// <summary>
		/// True only when Return would pick a node, that is, while the panel is visible with a
		/// selection.
		/// </summary>
		public bool ProcessKeyEnter() {
			return Visible && currentNodeIndex != null;
		}

		public void KeyDownProcess(KeyEventArgs e) {
			switch (e.KeyCode) {
			case Keys.Return:
				nodeList[(int)currentNodeIndex].LeaveNode();
				nodeList[(int)currentNodeIndex].ClickNode();
				Disable();
				return;
			case Keys.Escape:
				Disable();
				break;
			}
			// The event fires before the code below opens the hidden panel.
			if (KeyUpDownNotVisible != null && !Visible) {
				if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up) {
					KeyUpDownNotVisible();
				}
			}
			if (nodeList.Count == 0) {
				return;
			}
			if (currentNodeIndex == null) {
				switch (e.KeyCode) {
				case Keys.Down:
					if (!Visible) {
						Enable();
					}
					keyDownFirstNode();
					nodeList[(int)currentNodeIndex].SelectNode();
					break;
				case Keys.Up:
					if (!Visible) {
						Enable();
					}
					keyDownLastNode();
					nodeList[(int)currentNodeIndex].SelectNode();
					break;
				}
			} else {
				// If keySelectNode steps past the grid edge it sets null, and the panel closes.
				nodeList[(int)currentNodeIndex].LeaveNode();
				keySelectNode(e.KeyCode);
				if (currentNodeIndex != null) {
					nodeList[(int)currentNodeIndex].SelectNode();
				}else{
					Disable();
				}
			}
		}

		protected virtual void keyDownFirstNode() {
			currentNodeIndex = 0;
		}

		protected virtual void keyDownLastNode() {
			currentNodeIndex = nodeList.Count - 1;
		}

		protected virtual void keySelectNode(Keys keyCode) {
			// With 7 nodes and 3 per row, shortRowCount is 1 and bottom is 6, so only index 6 is
			// in the last row; with 6 nodes, bottom is 3.
			var shortRowCount = nodeList.Count % horizontalNodeCount;
			var currentX = (int)currentNodeIndex % horizontalNodeCount;
			var bottom = shortRowCount == 0 ? nodeList.Count - horizontalNodeCount : nodeList.Count - shortRowCount;
			var currentBottom = currentNodeIndex >= bottom;
			var lastIndex = nodeList.Count - 1;
			switch (keyCode) {
			case Keys.Down:
				if (currentBottom) {
					currentNodeIndex = null;
				} else if (currentNodeIndex + horizontalNodeCount > lastIndex) {
					currentNodeIndex = lastIndex;
				} else {
					currentNodeIndex += horizontalNodeCount;
				}
				break;
			case Keys.Up:
				if (currentNodeIndex - horizontalNodeCount >= 0) {
					currentNodeIndex -= horizontalNodeCount;
				} else {
					currentNodeIndex = null;
				}
				break;
			case Keys.Right:
				// Wraps to the row's first node; for example, index 5 with 3 per row has currentX
				// 2 and goes to 3.
				if (currentX + 1 == horizontalNodeCount || currentNodeIndex == lastIndex) {
					currentNodeIndex -= currentX;
				} else {
					currentNodeIndex++;
				}
				break;
			case Keys.Left:
				if (currentX == 0) {
					// In the bottom row the target is the last node, because that row may be
					// short.
					currentNodeIndex = currentBottom ? lastIndex : currentNodeIndex + horizontalNodeCount - 1;
				} else {
					currentNodeIndex--;
				}
				break;
			}
		}

		/// <summary>
		/// Clicks on child nodes leave the panel open. A non-right click on the panel itself hands
		/// activation back to Owner and returns true.
		/// </summary>
		public bool ClickPreview(Control clickControl, MouseButtons button) {
			if (!Contains(clickControl) && !isRelation(clickControl)) {
				if (clickControl == this) {
					if (Control.MouseButtons != MouseButtons.Right) {
						Owner.Activate();
						return true;
					}
				} else {
					Disable();
				}
			}
			return false;
		}

		private bool isRelation(Control c) {
			// Clicks on the editing LayerTextBox or its drop-down button count as related and do
			// not close the panel.
			if (RelationCell == null || RelationCell.DataGridView == null || RelationCell.DataGridView.EditingControl == null || !(RelationCell.DataGridView.EditingControl is LayerTextBoxEditingControl)) {
				return false;
			}
			var tb = (LayerTextBox)RelationCell.DataGridView.EditingControl;
			if (c == tb || c == tb.DropDownButton) {
				return true;
			}
			return false;
		}

		protected override void OnPaintBackground(PaintEventArgs e) {
			base.OnPaintBackground(e);
			var p = Pens.Gray;
			// Each gray edge is drawn only when the clip rectangle reaches that side, so partial
			// repaints redraw only the sides they touch.
			var rect = e.ClipRectangle;
			if (rect.X == 0) {
				e.Graphics.DrawLine(p, 0, rect.Top, 0, rect.Bottom);
			}
			if (rect.Y == 0) {
				e.Graphics.DrawLine(p, rect.Left, 0, rect.Right, 0);
			}
			if (rect.Right == Width) {
				e.Graphics.DrawLine(p, Width - 1, rect.Top, Width - 1, rect.Bottom);
			}
			if (rect.Bottom == Height) {
				e.Graphics.DrawLine(p, rect.Left, Height - 1, rect.Right, Height - 1);
			}
		}

		protected void sizeChangedForLabel(object sender, EventArgs e) {
			// Each child control is treated as a SupportLayerNodeLabel and stretched to the width
			// minus the left and right border.
			foreach (SupportLayerNodeLabel label in Controls) {
				label.Width = Width - (border.Left + border.Right);
			}
		}
	}
}
