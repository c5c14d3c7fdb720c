/*
 * A money column whose cells show int values with thousands separators and parse them back by
 * removing commas. A cell without an int value shows the column's ValueTabStopFalse text when it
 * is not a tab stop, and an empty string otherwise. Blank or unparsable input becomes null.
 */
using System;
using System.Windows.Forms;

namespace Kakeibo_cs.DGV
{
    public class TextBoxColumnMoney : ColumnKakeibo
    {
		public string ValueTabStopFalse = "-";

        public TextBoxColumnMoney()
        {
            this.CellTemplate = new CellMoney();
        }
    }

	public class CellMoney : CellKakeibo
    {
        // 与えられた値を書式(View)に変換
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter formattedValueTypeConverter, System.ComponentModel.TypeConverter valueTypeConverter, DataGridViewDataErrorContexts context)
        {
            if ( value is int )
            {
                // With a culture that groups by commas, 1234567 shows as 1,234,567.
                return ((int)value).ToString("#,0");
            }

            if (!TabStop)
            {
                return ((TextBoxColumnMoney)this.OwningColumn).ValueTabStopFalse;
            }

            return "";
        }

        // 書式を値に変換
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter formattedValueTypeConverter, System.ComponentModel.TypeConverter valueTypeConverter)
        {
            if (formattedValue == null || ((string)formattedValue).Length == 0)
            {
                return null;
            }

            // Only commas are removed: 1,234 parses to 1234, while 1 234 or $1,234 give null.
            string str = ((string)formattedValue).Replace(",", "");
            int amount;
            if (!int.TryParse(str, out amount))
            {
                return null;
            }

            return amount;
        }

		public override object Clone()
		{
			CellMoney cloned = (CellMoney)base.Clone();
			// TabStop is copied onto the clone here, so cloned template cells keep it.
			cloned.TabStop = this.TabStop;
			return cloned;
		}
    }
}
