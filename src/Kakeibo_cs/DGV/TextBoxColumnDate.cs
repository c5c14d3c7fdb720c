/*
 * A grid column whose cells store a day of the month as an int and show it as text. When the
 * column's Date gives a year and month, a weekday in full-width brackets is added. Parsing
 * reverses this by cutting at the bracket and reading the day number.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CommonLib;

namespace Kakeibo_cs.DGV
{
    public class TextBoxColumnDate : ColumnKakeibo
    {
        internal DateTime? Date = null;

        public TextBoxColumnDate()
        {
            this.CellTemplate = new CellDate();
        }
    }

    public class CellDate : CellKakeibo
    {
        protected override object GetFormattedValue(
            object value,
            int rowIndex,
            ref DataGridViewCellStyle cellStyle,
            TypeConverter formattedValueTypeConverter,
            TypeConverter valueTypeConverter,
            DataGridViewDataErrorContexts context)
        {
            if (value == null)
            {
                return null;
            }

            TextBoxColumnDate column = (TextBoxColumnDate)this.OwningColumn;

            // A non-null value must be a boxed int. With Date set, day 5 is shown as 5 followed by
            // the weekday of the 5th of that month, in brackets.
            int iday = (int)value;

            if (column.Date != null)
            {
                DateTime dt = DateParse.Ymd(
                    ((DateTime)column.Date).ToString("yyyyMM") + iday.ToString("00"));
                return iday.ToString() + "（" + CommonLib.Date.GetWeek1Str(dt) + "）";
            }


            return iday.ToString();
        }

        public override object ParseFormattedValue(
            object formattedValue,
            DataGridViewCellStyle cellStyle,
            System.ComponentModel.TypeConverter formattedValueTypeConverter,
            System.ComponentModel.TypeConverter valueTypeConverter)
        {
            if (formattedValue == null || ((string)formattedValue).Length == 0)
            {
                return null;
            }

            string val = (string)formattedValue;

            int bracket = val.IndexOf('（');
            // Only a bracket after at least one character cuts the text, so 12 followed by a
            // bracketed weekday parses as 12. Text that is not a number gives null.
            if (bracket > 0)
            {
                val = val.Substring(0, bracket);
            }

            int iday;
            if (!int.TryParse(val, out iday))
            {
                return null;
            }

            return iday;
        }
    }
}
