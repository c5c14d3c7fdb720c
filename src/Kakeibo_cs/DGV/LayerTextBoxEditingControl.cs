/*
 * A borderless text box that passes mouse state to a drop-down button and sends navigation keys to
 * that button's support layer, plus a grid editing control built on it. The editing control keeps
 * the cell text in Value and marks the cell dirty on every text change. On focus or grid scroll it
 * asks its rectangle callback for the cell bounds and shows the button there; losing focus hides
 * the button and its layer. Arrow keys go to the support layer unless the caret is at the edge of
 * the text with no candidate chosen, in which case the grid gets them. ContentEditingControl also
 * points the column's IME helper at itself while it has focus and intercepts keys from IME
 * messages.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using Kakeibo_cs;

namespace Kakeibo_cs.DGV
{
	public class LayerTextBox : TextBox
	{
		protected DropDownButton dropDownButton;


		public System.Drawing.Rectangle RectangleForDropDownButton, RectangleForSupportLayer;

		public virtual DropDownButton DropDownButton
		{
			get { return this.dropDownButton; }
			set { this.dropDownButton = value; }
		}
		public KeyValuePair<int, object> kvp { get; set; }

		// ================== Methods =================
		public LayerTextBox()
		{
			this.BorderStyle = BorderStyle.None;
			this.BackColor = Color.White;
		}

		#region EventOverride
		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			if (this.dropDownButton != null)
			{
				this.dropDownButton.MouseEnterProc();
			}
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			if (this.dropDownButton != null)
			{
				this.dropDownButton.MouseLeaveProc();
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				// There is no null check here, unlike the other mouse handlers, so a button must
				// be assigned before the first left press; the press reaches the button before the
				// base handler runs.
				this.dropDownButton.ClickProc();
			}
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs mevent)
		{
			base.OnMouseUp(mevent);
			if (this.dropDownButton != null)
			{
				this.dropDownButton.MouseEnterProc();
			}
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			// Return and Escape reach the layer only while it is visible, Left and Right only when
			// it also has a current node, and Up and Down always; keys passed on are marked
			// handled.
			switch (e.KeyCode)
			{
				case Keys.Return:
				case Keys.Escape:
					if (this.dropDownButton.SupportLayer.Visible)
					{
						this.dropDownButton.SupportLayer.KeyDownProcess(e);
						e.Handled = true;
					}
					break;
				case Keys.Left:
				case Keys.Right:
					if (this.dropDownButton.SupportLayer.Visible &&
						this.dropDownButton.SupportLayer.CurrentNodeIndex.HasValue)
					{
						this.dropDownButton.SupportLayer.KeyDownProcess(e);
						e.Handled = true;
					}
					break;
				case Keys.Up:
				case Keys.Down:
					this.dropDownButton.SupportLayer.KeyDownProcess(e);
					e.Handled = true;
					break;
			}
		}

		[System.Runtime.InteropServices.DllImport("Imm32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int ImmGetVirtualKey(IntPtr hWnd);

		#endregion
	}

	public class LayerTextBoxEditingControl : LayerTextBox, IDataGridViewEditingControl
	{
		public DataGridViewCell Cell;
		public Func<Rectangle> GetRectangleForDropDownButton;

		#region privateFields
		#endregion

		#region Publicfields
		/// <summary>
		/// Value holds the edit text: OnTextChanged stores Text here, and the formatted value is
		/// its string form, or null when unset.
		/// </summary>
		public object Value { get; set; }
		#endregion

		#region IDataGridViewEditingControl Members
		public DataGridView EditingControlDataGridView
		{
			get;
			set;
		}

		public object EditingControlFormattedValue
		{
			get
			{
				return this.Value != null ? this.Value.ToString() : null;
			}
			set
			{
				// The setter stores the object as given and does not change Text.
				this.Value = value;
			}
		}

		public int EditingControlRowIndex
		{
			get;
			set;
		}

		public bool EditingControlValueChanged
		{
			get;
			set;
		}

		public Cursor EditingPanelCursor
		{
			get { return this.Cursor; }
		}

		public bool RepositionEditingControlOnValueChange
		{
			get { return true; }
		}

		public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
		{
			this.Font = dataGridViewCellStyle.Font;
			this.ForeColor = dataGridViewCellStyle.ForeColor;
			this.BackColor = dataGridViewCellStyle.BackColor;
			// Only the horizontal part of the alignment is kept; the vertical part has no
			// TextAlign equivalent.
			switch (dataGridViewCellStyle.Alignment)
			{
				case DataGridViewContentAlignment.TopLeft:
				case DataGridViewContentAlignment.MiddleLeft:
				case DataGridViewContentAlignment.BottomLeft:
					this.TextAlign = HorizontalAlignment.Left;
					break;
				case DataGridViewContentAlignment.TopCenter:
				case DataGridViewContentAlignment.MiddleCenter:
				case DataGridViewContentAlignment.BottomCenter:
					this.TextAlign = HorizontalAlignment.Center;
					break;
				case DataGridViewContentAlignment.TopRight:
				case DataGridViewContentAlignment.MiddleRight:
				case DataGridViewContentAlignment.BottomRight:
					this.TextAlign = HorizontalAlignment.Right;
					break;
			}
		}

		public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
		{
			switch (key & Keys.KeyCode)
			{
				// Escape, Up and Down always stay in the control so the support layer can use
				// them.
				case Keys.Escape:
				case Keys.Up:
				case Keys.Down:
					return true;
				case Keys.Left:
					// With no visible candidate, Left with the caret at 0 and no selection goes to
					// the grid, so it can move to another cell; otherwise the text box keeps it,
					// and Right works the same at the end of the text.
					if (!this.dropDownButton.SupportLayer.Visible || !this.dropDownButton.SupportLayer.CurrentNodeIndex.HasValue)
						if (this.SelectionLength == 0 && this.SelectionStart == 0)
							return false;
					return true;
				case Keys.Right:
					if (!this.dropDownButton.SupportLayer.Visible || !this.dropDownButton.SupportLayer.CurrentNodeIndex.HasValue)
						if (this.SelectionLength == 0 && this.SelectionStart == this.Text.Length)
							return false;
					return true;
				default:
					// Any other key stays here unless the grid itself wants it.
					return !dataGridViewWantsInputKey;
			}
		}

		public bool ProcessDialogKeyEnter()
		{
			// When the layer says it takes Enter, a Return is sent through OnKeyDown, where a
			// visible layer handles it.
			if (this.DropDownButton.SupportLayer.ProcessKeyEnter())
			{
				// 候補選択のとき
				// endEditing() が発動しないようここでハンドル
				this.OnKeyDown(new KeyEventArgs(Keys.Return));
				return true;
			}

			return false;
		}

		#endregion

		#region Methods

		public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
		{
			return this.EditingControlFormattedValue;
		}

		public void PrepareEditingControlForEdit(bool selectAll)
		{
			Kakeibo dgv = (Kakeibo)this.EditingControlDataGridView;
			// The grid is cast to Kakeibo, so this control works only inside that grid type; it
			// sets up the selection from the current text.
			dgv.SetEditingControlSelection(this, (string)this.EditingControlFormattedValue);

			DropDownButton.SupportLayer.ClientWasActive();
		}

		/// <summary>
		/// DGVがスクロールした時や、ロストフォーカスした時には、DGVのセル情報と実際の表示位置が異なってくるため
		/// CurrentCellが変更されたときに一度呼び出される
		/// </summary>
		public void Scroll()
		{
			// The rectangle is read again because the cell has moved on screen; the button is then
			// placed again and pointed at Cell.
			this.setRectangle();
			this.dropDownButton.Enable(this.RectangleForDropDownButton, this.Cell);
		}

		private void setRectangle()
		{
			// The callback must have been set by the cell's InitializeEditingControl before any
			// focus, click or scroll reaches this control.
			this.RectangleForDropDownButton = this.GetRectangleForDropDownButton();
		}

		// クリックした時、フォーカスがずれる場合があるので、その対応用
		protected override void OnMouseDown(MouseEventArgs e)
		{
			// The rectangle is updated before the base handler passes a left press to the button.
			this.setRectangle();
			base.OnMouseDown(e);
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			this.setRectangle();
			// Each time focus comes back, the button is placed next to the cell again.
			this.dropDownButton.Enable(this.RectangleForDropDownButton, this.Cell);
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			// Disable also hides the support layer when one is set.
			this.dropDownButton.Disable();
		}

		/// <summary>
		/// TextChangedになったとき
		/// </summary>
		/// <param name="e"></param>
		protected override void OnTextChanged(EventArgs e)
		{
			// Value is set before the grid is told the cell is dirty, so a commit started by that
			// notice reads the new text.
			this.Value = this.Text;
			this.EditingControlValueChanged = true;
			this.EditingControlDataGridView.NotifyCurrentCellDirty(true);
			base.OnTextChanged(e);
		}
		#endregion
	}

	public class ContentEditingControl : LayerTextBoxEditingControl
	{
		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			// The column's IME helper follows this control only while it has focus; the null set
			// on losing focus turns it off.
			if (this.EditingControlDataGridView.CurrentCell.OwningColumn is ColumnContent)
			{
				((ColumnContent)this.EditingControlDataGridView.CurrentCell.OwningColumn).ImmTargetControl = this;
			}
		}
		protected override void OnLostFocus(EventArgs e)
		{
			if (this.EditingControlDataGridView.CurrentCell.OwningColumn is ColumnContent)
			{
				((ColumnContent)this.EditingControlDataGridView.CurrentCell.OwningColumn).ImmTargetControl = null;
			}
			base.OnLostFocus(e);
		}

		/// <summary>
		/// Imm関連のメッセージを取るため
		/// </summary>
		/// <param name="msg"></param>
		/// <returns></returns>
		public override bool PreProcessMessage(ref Message msg)
		{
			if (this.EditingControlDataGridView.CurrentCell.OwningColumn is ColumnContent)
			{
				var c = this.EditingControlDataGridView.CurrentCell.OwningColumn as ColumnContent;
				var imm = c.ImmInput;
				// 入力メッセージ
				Keys key = imm.VirtualKey(msg);
				switch (key)
				{
					// Right is listed but goes on to base processing unchanged.
					case Keys.Right:
						break;
					case Keys.Return:
						// Return with a current candidate clears the IME composition and passes
						// Return to the layer, and still goes on to base processing.
						if (this.dropDownButton.SupportLayer.CurrentNodeIndex.HasValue)
						{
							imm.ClearIme();
							this.dropDownButton.SupportLayer.KeyDownProcess(new KeyEventArgs(key));
						}
						break;
					case Keys.Up:
					case Keys.Down:
						// Up and Down go to the layer and return true, so base processing is
						// skipped.
						this.dropDownButton.SupportLayer.KeyDownProcess(new KeyEventArgs(key));
						return true;
				}
			}
			return base.PreProcessMessage(ref msg);
		}
	}
}
