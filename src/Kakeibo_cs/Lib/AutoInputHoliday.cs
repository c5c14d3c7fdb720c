/*
 * Pairs a holiday-shift setting with its display text. It is built either from the enum value or
 * from a key name string. ToString returns the display text, so the object shows as that text
 * wherever ToString is used.
 */
using System;

namespace Kakeibo_cs.Lib
{
    public class AutoInputHoliday
    {
        public const string StrNone = "影響されない";
        public const string StrBefore = "前日にずらす";
        public const string StrAfter = "後日にずらす";

        AutoInputHolidayKey key;
        public AutoInputHolidayKey Key
        {
            get { return key; }
        }

        string text;
        public string Text
        {
            get { return text; }
        }

        public AutoInputHoliday(AutoInputHolidayKey key)
        {
            this.key = key;
            // Any key outside the three members, such as a cast integer, throws.
            switch (key)
            {
                case AutoInputHolidayKey.None:
                    text = StrNone;
                    break;
                case AutoInputHolidayKey.BeforeHoliday:
                    text = StrBefore;
                    break;
                case AutoInputHolidayKey.AfterHoliday:
                    text = StrAfter;
                    break;
                default:
                    throw new Exception("keyが不正");
            }
        }

        /// <summary>
        /// Accepts only the exact names None, BeforeHoliday and AfterHoliday. Any other string,
        /// including one that differs only in case, throws.
        /// </summary>
        public AutoInputHoliday(string str)
        {
            switch (str)
            {
                case "None":
                    this.key = AutoInputHolidayKey.None;
                    this.text = StrNone;
                    break;
                case "BeforeHoliday":
                    this.key = AutoInputHolidayKey.BeforeHoliday;
                    this.text = StrBefore;
                    break;
                case "AfterHoliday":
                    this.key = AutoInputHolidayKey.AfterHoliday;
                    this.text = StrAfter;
                    break;
                default:
                    throw new Exception("strが不正");
            }
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
