/*
 * An image cell that carries the IDGVCellKakeibo TabStop flag, true by default, alongside stock
 * DataGridViewImageCell behaviour.
 */
using System.Windows.Forms;

namespace Kakeibo_cs.DGV
{
    public class CellImage : DataGridViewImageCell, IDGVCellKakeibo
    {
        #region IDGVCellKakeibo メンバ

        public bool TabStop
        {
            get { return tabStop; }
            set { tabStop = value; }
        }
        protected bool tabStop = true;

        #endregion
    }
}
