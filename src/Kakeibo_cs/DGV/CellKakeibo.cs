/*
 * Text cells for the Kakeibo grid that carry a TabStop flag and edit through
 * TextBoxEditingControlKakeibo. After base initialisation, if the grid's editing control is not
 * exactly that type, a new instance is created. That instance is then written into DataGridView's
 * non-public EditingControlInternal property by reflection. CellMove is a cell that is not a tab
 * stop; it shows a drag hint as its value while the mouse is over it and clears the value on
 * leave.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace Kakeibo_cs.DGV
{
    public class CellKakeibo : DataGridViewTextBoxCell, IDGVCellKakeibo
    {
        private bool tabStop = true;

        #region IDGVCellKakeibo メンバ

        public bool TabStop
        {
            get { return tabStop; }
            set { tabStop = value; }
        }

        #endregion

        public override Type EditType
        {
            get
            {
                return typeof(TextBoxEditingControlKakeibo);
            }
        }

        /// <summary>
        /// Mono's DataGridViewTextBoxCell puts in its own text box whatever EditType says; the
        /// EditType control is put in its place.
        /// </summary>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            // The check is for the exact type, so an editing control of any other type, a subclass
            // included, is replaced.
            if (this.DataGridView.EditingControl.GetType() != this.EditType)
            {
                var control = (IDataGridViewEditingControl)Activator.CreateInstance(this.EditType);
                control.EditingControlDataGridView = this.DataGridView;
                control.EditingControlFormattedValue = initialFormattedValue;
                // The property is looked up by name with non-public instance binding; the new
                // control becomes the grid's current editing control.
                typeof(DataGridView).GetProperty("EditingControlInternal", BindingFlags.Instance | BindingFlags.NonPublic)
                    .SetValue(this.DataGridView, control, null);
            }
        }

        public override Object Clone()
        {
            CellKakeibo ck = (CellKakeibo)base.Clone();
            // base.Clone copies the standard cell state, so TabStop is copied by hand and cloned
            // template cells keep the flag.
            ck.TabStop = this.TabStop;
            return ck;
        }
    }

    class CellMove : CellKakeibo
    {
        public CellMove()
        {
            // Set in the constructor, so a fresh CellMove starts as not a tab stop; Clone then
            // carries the flag to copies.
            TabStop = false;
        }

        protected override void OnMouseEnter(int rowIndex)
        {
            base.OnMouseEnter(rowIndex);
            // The hint is written into the cell's own Value, so it replaces whatever value was
            // there, and leaving sets Value to null.
            this.Value = "ドラッグ↑↓";
        }

        protected override void OnMouseLeave(int rowIndex)
        {
            base.OnMouseLeave(rowIndex);
            this.Value = null;
        }
    }
}
