/*
 * Text-column counterpart of ColumnImage that uses CellKakeibo cells. ColumnMove is a variant
 * whose cells are CellMove and which turns focus painting off.
 */
using System.Windows.Forms;
using Kakeibo_cs.Lib;

namespace Kakeibo_cs.DGV
{
    public class ColumnKakeibo : DataGridViewTextBoxColumn, IDGVColumnKakeibo
    {
        #region IColumnCombine メンバ

        public bool IsCombineColumn { get; set; }

        #endregion

        #region IColumnImpl メンバ

        public bool IsPaintFocus { get; set; }

        #endregion

        #region IDGVColumnKakeibo メンバ

        public int MaximumWidth { get; set; }

        public KakeiboConfigKeys WidthSettingKey { get; set; }

        #endregion

        public ColumnKakeibo()
        {
            this.IsPaintFocus = true;
            this.CellTemplate = new CellKakeibo();
        }

        public override object Clone()
        {
            // Beyond what base.Clone handles, only MaximumWidth is copied onto the new column
            // here.
            ColumnKakeibo ck = (ColumnKakeibo)base.Clone();
            ck.MaximumWidth = this.MaximumWidth;
            return ck;
        }

    }
    class ColumnMove : ColumnKakeibo
    {
        public ColumnMove()
        {
            // Runs after the base constructor has installed a CellKakeibo template, so that
            // template is replaced with CellMove.
            CellTemplate = new CellMove();
            IsPaintFocus = false;
        }

    }
}
