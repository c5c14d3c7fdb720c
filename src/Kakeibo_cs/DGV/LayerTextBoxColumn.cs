/*
 * A column that owns one drop-down button and adds it to its grid's child controls once it has
 * both a grid and a support layer, whichever comes last. When adding the button, it also
 * subscribes to grid scrolling, so that an editing control active in this column can move the
 * button. It finds the grid's vertical scroll bar and hooks the button's event, so the bar is
 * brought back in front whenever the button appears. Clones share the same button and scroll bar.
 * ColumnContent adds an IME input helper whose target follows the editing control's focus and
 * whose composition events feed the support layer.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Kakeibo_cs;
using Kakeibo_cs.Properties;

namespace Kakeibo_cs.DGV
{
	public class LayerTextBoxColumn : ColumnKakeibo
	{
		private VScrollBar vsBar;
		private DropDownButton dropDownButton;

		public DropDownButton DropDownButton
		{
			get { return this.dropDownButton; }
		}

		/// <summary>
		/// おまじない
		/// </summary>
		public LayerTextBoxColumn()
		{
			this.CellTemplate = new LayerTextBoxCell();
			// The three images come from the project resources and set the button's normal, hover
			// and pressed looks; the button's size is taken from the normal image.
			this.dropDownButton = new DropDownButton(Properties.Resources.DropDownButton, Properties.Resources.DropDownButtonEnter, Properties.Resources.DropDownButtonClick);
		}

		/// <summary>
		/// このコラムで使用するサポートレイヤーを
		/// </summary>
		/// <param name="layer"></param>
		public virtual void SetSupportLayer(ComboBoxCustomSupportLayer layer)
		{
			this.dropDownButton.SupportLayer = layer;
			if (this.DataGridView != null)
				dropDownButtonAdd();
		}

		protected override void OnDataGridViewChanged()
		{
			base.OnDataGridViewChanged();

			if (
				this.dropDownButton != null &&
				this.dropDownButton.SupportLayer != null &&
				this.DataGridView != null)
			{
				dropDownButtonAdd();
			}
		}

		/// <summary>
		/// 入力ボタンをDGVに登録
		/// </summary>
		private void dropDownButtonAdd()
		{
			// 既に登録済みの場合は何もしない
			if (this.DataGridView.Controls.Contains(this.dropDownButton))
			{
				return;
			}

			this.DataGridView.Controls.Add(this.dropDownButton);
			this.DataGridView.Scroll += new ScrollEventHandler(DataGridView_Scroll);

			// The field is reset, then the last VScrollBar among the grid's controls is kept; it
			// stays null if there is none.
			this.vsBar = null;
			foreach (Control cnt in this.DataGridView.Controls)
			{
				if (cnt is VScrollBar)
					this.vsBar = (VScrollBar)cnt;
			}

			this.dropDownButton.BringDataGridViewVScrollBar += new Action(bringToFrontVScrollBar);
		}

		/// <summary>
		/// DGVがスクロールしたとき
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DataGridView_Scroll(Object sender, ScrollEventArgs e)
		{
			// The handler acts only when a cell of this column is being edited with a
			// LayerTextBoxEditingControl, so handlers added by other columns ignore the same
			// scroll.
			if (
				this.DataGridView.EditingControl is LayerTextBoxEditingControl &&
				this.DataGridView.CurrentCell.OwningColumn == this)
			{
				var c = (LayerTextBoxEditingControl)this.DataGridView.EditingControl;

				c.Scroll();
			}
		}

		/// <summary>
		/// 入力ボタンを最前面に
		/// </summary>
		private void bringToFrontVScrollBar()
		{
			if (this.vsBar != null)
				this.vsBar.BringToFront();
		}

		public override object Clone()
		{
			LayerTextBoxColumn cloned = (LayerTextBoxColumn)base.Clone();
			// The copy gets this column's button and scroll bar, so all copies drive one button.
			cloned.dropDownButton = this.dropDownButton;
			cloned.vsBar = this.vsBar;
			return cloned;
		}

	}

	class ColumnContent : LayerTextBoxColumn
	{
		internal CommonLib.ImmInput ImmInput;

		public Control ImmTargetControl
		{
			set
			{
				ImmInput.TargetControl = value;
				// Setting a target turns IME tracking on; setting null turns it off.
				ImmInput.Enabled = (value != null);
			}
		}

		public bool ImmEnabled
		{
			set { this.ImmInput.Enabled = value; }
		}


		public ColumnContent()
		{
			this.CellTemplate = new CellContent();
			this.ImmInput = new CommonLib.ImmInput();
		}

		/// <summary>
		/// This is an overload, not an override: only calls with a SupportLayerContent argument
		/// hook up IME composition, and each call adds one more subscription.
		/// </summary>
		public void SetSupportLayer(SupportLayerContent layer)
		{
			base.SetSupportLayer(layer);
			this.ImmInput.CompositionChanged += layer.immInput_CompositionChanged;
		}
	}
}
