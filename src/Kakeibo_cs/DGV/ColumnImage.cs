/*
 * An image column implementing IDGVColumnKakeibo. It holds the combine, focus-painting,
 * maximum-width and width-setting-key options as plain properties and uses CellImage as its cell
 * template.
 */
using Kakeibo_cs.Lib;

namespace Kakeibo_cs.DGV
{
    public class ColumnImage : System.Windows.Forms.DataGridViewImageColumn, IDGVColumnKakeibo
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


        public ColumnImage()
            : base()
        {
            // Focus painting starts enabled; the other options keep their defaults: false, 0 and
            // default(KakeiboConfigKeys).
            this.IsPaintFocus = true;
            this.CellTemplate = new CellImage();
        }
    }
}
