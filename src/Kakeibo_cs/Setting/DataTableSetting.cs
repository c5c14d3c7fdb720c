/*
 * Gives a DataTable the ability to move a row to another index, which the settings grid uses for
 * its up and down buttons. A drop-down button control swaps its picture among normal, hover and
 * pressed images as the mouse moves over and clicks it.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Kakeibo_cs.Setting
{
    /// <summary>
    /// 行の移動が可能なDataTable
    /// </summary>
    class DataTableSetting : DataTable
    {
        /// <summary>
        /// 指定した行を移動
        /// </summary>
        /// <param name="rowIndex">移動させる行</param>
        /// <param name="posRowIndex">移動先の行</param>
        internal void MoveRow(int rowIndex, int posRowIndex)
        {
            // The row is rebuilt rather than relocated: its values are copied into a fresh row,
            // the original is removed, and the copy is inserted at posRowIndex. As a result, any
            // held reference to the old DataRow no longer points into the table. Because removal
            // shifts later rows up, moves by one work both ways. Moving 3 to 2 puts the copy ahead
            // of the old row 2. Moving 2 to 3 puts it after the old row 3, which has slid to index
            // 2.
            DataRow src = this.Rows[rowIndex];
            DataRow temp = this.NewRow();
            temp.ItemArray = src.ItemArray;
            this.Rows.Remove(src);
            this.Rows.InsertAt(temp, posRowIndex);
        }
    }

    // 以下、このファイルと関係ないもの

    /// <summary>
    /// DataGridView用ドロップダウンボタン
    /// </summary>
    public class DropDownButton : Kakeibo_cs.Component.ClickImage
    {
        public DropDownButton()
        {
            this.Image = Kakeibo_cs.Properties.Resources.DropDownButton;
            this.BackColor = System.Drawing.Color.White;
            this.Size = new System.Drawing.Size(15, 22);
            this.SizeMode = PictureBoxSizeMode.CenterImage;
        }

        #region override

        /// <summary>
        /// Shows the pressed image. OnMouseUp then switches to the hover image, since the pointer
        /// is over the control, and OnMouseLeave restores the normal one.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            this.Image = Kakeibo_cs.Properties.Resources.DropDownButtonClick;
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            this.Image = Kakeibo_cs.Properties.Resources.DropDownButtonEnter;
        }
        protected override void OnMouseEnter(System.EventArgs e)
        {
            base.OnMouseEnter(e);
            this.Image = Kakeibo_cs.Properties.Resources.DropDownButtonEnter;
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);
            this.Image = Kakeibo_cs.Properties.Resources.DropDownButton;
        }

        #endregion
    }
}
