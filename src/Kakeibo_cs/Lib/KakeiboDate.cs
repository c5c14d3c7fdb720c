/*
 * Wraps the text date of an account row, which is either yyyyMM for a row without a day or
 * yyyyMMdd for a row with one. The DateStr setter accepts only those two shapes and replaces
 * anything else with the current month. Day reads and rewrites the last two digits and raises
 * DayChanged after each successful set. Date converts the text to a DateTime through DateParse.
 */
using System;
using CommonLib;


namespace Kakeibo_cs.Lib
{
    // kakeiboテーブルの日付を扱う
    public class KakeiboDate
    {
        protected string dateStr;

        /// <summary>
        /// ToString("yyyyMM") or ToString("yyyMMdd") 
        /// </summary>
        public string DateStr
        {
            get
            {
                return dateStr;
            }
            set
            {
                //  日付存在しなくても登録はできる
                if (value.Length != 6 || !DateParse.IsYm(value))
                {
                    if (value.Length != 8 || !DateParse.IsYmd(value))
                    {
                        value = DateTime.Today.ToString("yyyyMM");
                    }
                }
                dateStr = value;
            }

        }

        /// <summary>
        /// 日しか取れない仕様だが日付計算の手間はDateTime.isYmdを使ってくれってことで一つ
        /// </summary>
        public int? Day
        {
            get
            {
                if (dateStr.Length == 6)
                {
                    return null;
                }
                // Leading zeros are trimmed before parsing; for example, "05" becomes "5" and
                // gives 5.
                return int.Parse(dateStr.Substring(6).TrimStart(new char[] { '0' }));
            }
            set
            {
                if (value == null)
                {
                    // Setting null drops the day and keeps the first six characters, the yyyyMM
                    // month.
                    dateStr = dateStr.Substring(0, 6);
                }
                else
                {
                    // The day is padded to two digits and checked against the month. Day 31 in a
                    // 30-day month throws and leaves dateStr unchanged.
                    string dstr = dateStr.Substring(0, 6) + ((int)value).ToString("00");
                    if (!DateParse.IsYmd(dstr))
                    {
                        throw new Exception("set KakeiboDate Day error. 存在しない日 " + dateStr.Substring(0,6)+"月"+value+"日");
                    }
                    dateStr = dstr;
                }

                // Raised after either kind of change, but not when the exception above is thrown.
                if (DayChanged != null)
                {
                    DayChanged();
                }

            }
        }
        internal event Action DayChanged;
        internal DateTime Date
        {
            get
            {
                return dateStr.Length == 6 ? DateParse.Ym(dateStr) : DateParse.Ymd(dateStr);
            }
        }


        public KakeiboDate(string dateStr)
        {
            // Goes through the DateStr setter, so invalid input becomes the current month.
            DateStr = dateStr;
        }
    }
}
