/*
 * Defines the diary link column and its cell. The column uses the cell as its template, and each
 * cell holds a bool for whether a diary exists, shown as an open image while hovered, a diary
 * image when true, or nothing.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Kakeibo_cs.DGV;
using Kakeibo_cs.Properties;

namespace Kakeibo_cs
{
    public class DiaryLinkColumn : ColumnImage
    {
        public DiaryLinkColumn()
        {
            this.CellTemplate = new DiaryLinkCell();
            // The column takes its value type from the template, which is bool.
            this.ValueType = this.CellTemplate.ValueType;
        }
    }


    public class DiaryLinkCell : CellImage
    {
        /// <summary>
        /// 開く画像を表示するかどうか。
        /// </summary>
        public bool IsShowOpenImage { get; set; }

        public DiaryLinkCell()
            : base()
        {
            ValueType = typeof(bool);
        }

        /// <summary>
        /// セルの値をUIに表示される書式設定された値に変換して返す
        /// </summary>
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            // 開く画像を表示
            if (IsShowOpenImage == true)
            {
                // The hover flag wins over the stored value, so the open image shows even on rows
                // without a diary.
                return Resources.DiaryLinkOpen;
            }

            // 日記の書き込みがあったら
            if ((bool)value)
            {
                // The value is cast straight to bool; new rows start at false through
                // DefaultNewRowValue.
                return Resources.DiaryLink;
            }

            // 何も表示しない
            return null;
        }

        /// <summary>
        /// 新規行のデフォルト値を取得
        /// </summary>
        public override object DefaultNewRowValue
        {
            get
            {
                // 日記リンクなし
                return false;
            }
        }

        /// <summary>
        /// セルのコピーを作成する。
        /// </summary>
        /// <returns>セルのコピー</returns>
        public override object Clone()
        {
            DiaryLinkCell cell = (DiaryLinkCell)base.Clone();
            // The copy keeps this cell's TabStop, so cells cloned from the template carry it over.
            cell.TabStop = this.TabStop;

            return cell;
        }
    }
}
