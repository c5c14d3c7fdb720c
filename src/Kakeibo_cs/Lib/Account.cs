/*
 * Runs read and maintenance queries on the AccountRow table through an IDatabaseAccess. The
 * database comes from UserDatabase unless a caller passes one to the constructor. Dates are stored
 * as text: eight characters (yyyyMMdd) for rows with a day and six (yyyyMM) for rows without one,
 * so the queries filter with LENGTH(Date) or a GLOB prefix. The counting methods return 0 for an
 * empty result. The category and credit helpers either test whether a row references an Id or set
 * that column to NULL.
 */
using System;
using System.Collections.Generic;

using System.Data;
using CommonLib;


namespace Kakeibo_cs.Lib
{
    /// <summary>
    /// 月の会計操作を扱う
    /// </summary>
    class Account
    {
        IDatabaseAccess db;

        /// <summary>
        /// Uses the shared UserDatabase connection; the other constructor takes any IDatabaseAccess
        /// instead.
        /// </summary>
        internal Account()
        {
                db = UserDatabase.GetDatabase();
        }

        internal Account(IDatabaseAccess db)
        {
            this.db = db;
        }

        /// <summary>
        /// 月ごとの日付リストを取得
        /// </summary>
        /// <param name="date"></param>
        /// <returns>日付リスト(数字)</returns>
        internal List<int> GetListInMonth(DateTime date)
        {

            List<int> list = new List<int>();

            // The pattern is the six-digit yyyyMM followed by *, which matches every row of the
            // month. LENGTH(Date)=8 then drops the day-less yyyyMM rows.
            string sql = "SELECT DISTINCT Date FROM AccountRow WHERE Date GLOB '"
                + date.ToString("yyyyMM") + @"*' AND LENGTH(Date)=8 ORDER BY Date";

            DataTable dt = db.Select(sql);
            foreach (DataRow dr in dt.Rows)
            {
                string ymdStr = (string)dr["Date"];
                DateTime dtym;
                // Text that does not parse as a date is skipped. DISTINCT and ORDER BY give day
                // numbers in ascending order with no repeats.
                if (DateParse.Ymd(ymdStr, out dtym))
                {
                    list.Add(dtym.Day);
                }
            }
            return list;

        }

        internal int GetWriteDayCount()
        {
            // Day-less yyyyMM values are counted as distinct dates of their own.
            string sql = "SELECT COUNT(DISTINCT Date) FROM AccountRow";

            DataTable dt = db.Select(sql);
            if (dt.Rows.Count == 0)
            {
                return 0;
            }
            // Countは必ずLong
            return (int)(Int64)dt.Rows[0][0];
        }

        internal int GetWriteCount()
        {
            string sql = "SELECT COUNT(*) FROM AccountRow";

            DataTable dt = db.Select(sql);
            if(dt.Rows.Count == 0)
            {
                return 0;
            }
            // Countは必ずLong
            return (int)(Int64)dt.Rows[0][0];
        }

        internal DateTime GetOldestDate()
        {
            // Dates sort as text, and a six-character month sorts before every eight-character
            // date of that month, so the oldest row may be a day-less one. An empty table yields
            // today's date.
            string sql = "SELECT Date FROM AccountRow ORDER BY Date LIMIT 1";

            DataTable dt = db.Select(sql);
            if (dt.Rows.Count == 0)
            {
                return DateTime.Today;
            }
            KakeiboDate kd = new KakeiboDate(dt.Rows[0]["Date"] as string);
            return kd.Date;
        }

        internal bool IsCategoryUsed(CategoryData categoryData)
        {
            string select = "SELECT 1 FROM AccountRow WHERE CategoryId = " + categoryData.Id + " LIMIT 1";
            DataTable dt = db.Select(select);
            return dt.Rows.Count > 0;
            
        }

        internal bool DeleteCategory(CategoryData categoryData)
        {
            // Rows that use the category are kept and only lose the reference. The result is true
            // only if at least one row was changed.
            string update = "UPDATE AccountRow SET CategoryId = NULL WHERE CategoryId = " + categoryData.Id;
            return db.Execute(update) > 0;
        }


        internal bool DeleteEmptyAccountRow()
        {
            // Removes only day-less rows whose value columns are all NULL. Empty rows that have a
            // day are kept.
            string delete =
                @"DELETE FROM AccountRow WHERE 
                    LENGTH(Date)<=6
                    AND CategoryId IS NULL
                    AND Content IS NULL
                    AND Income IS NULL
                    AND Expenditure IS NULL
                    AND CreditId IS NULL
                    AND Memo IS NULL";
            return db.Execute(delete) > 0;
        }

        internal bool IsCreditUsed(CreditData creditData)
        {
            string select = "SELECT 1 FROM AccountRow WHERE CreditId = " + creditData.Id + " LIMIT 1";
            DataTable dt = db.Select(select);
            return dt.Rows.Count > 0;
        }

        internal bool DeleteCredit(CreditData creditData)
        {
            // Works like DeleteCategory, but clears CreditId.
            string update = "UPDATE AccountRow SET CreditId = NULL WHERE CreditId = " + creditData.Id;
            return db.Execute(update) > 0;

        }



    }
}
