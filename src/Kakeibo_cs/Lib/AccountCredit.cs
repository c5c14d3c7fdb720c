/*
 * Loads the account rows charged to one credit within the billing period that the CreditData
 * computes for a given month. For CreditDataAllOne it loads rows of any credit with Id >= 0. Each
 * row is marked Confirmed or NotYetConfirm, depending on whether its Id appears in
 * AccountCreditNotYetConfirm. The NotYetConfirmOnly flag turns that join into an inner join, so
 * only unconfirmed rows load. After loading, SumTotal splits the expenditure total by that mark,
 * and ListMonthSum queries six successive periods using the same credit and flag filters.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Data;

using CommonLib;

namespace Kakeibo_cs.Lib
{
    /// <summary>
    /// クレジットの1月の会計を読み込みして扱う
    /// </summary>
    class AccountCredit : DGVSourceAccount
    {
        /// <summary>
        /// 取り扱うクレジットデータ
        /// </summary>
        CreditData currentData;
        internal CreditData Data { get { return currentData; } }
        /// <summary>
        /// 表示中の月(計算期間含む)
        /// </summary>
        DateTime datetime;
        /// <summary>
        /// Both values come from the period computed in readInMonth, so they are valid once
        /// construction has finished.
        /// </summary>
        internal DateTime Start { get { return between.Start; } }
        internal DateTime End { get { return between.End; } }

        CreditData.Between between;

        /// <summary>
        /// Both totals are filled only by SumTotal; Total adds them.
        /// </summary>
        int confirmTotal;
        internal int ConfirmTotal { get { return confirmTotal; } }

        int notYetConfirmTotal;
        internal int NotYetConfirmTotal { get { return notYetConfirmTotal; } }

        internal int Total { get { return confirmTotal + notYetConfirmTotal; } }

        ConstractFlag constractFlag;
        /// <summary>
        /// None is 0 and NotYetConfirmOnly is 1, so NotYetConfirmOnly is the only flag that can be
        /// tested.
        /// </summary>
        [Flags]
        internal enum ConstractFlag
        {
            None,
            NotYetConfirmOnly
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="data">クレジットデータ</param>
        /// <param name="datetime">日付</param>
        public AccountCredit(CreditData data, DateTime datetime)
        {
            constract(data,datetime, ConstractFlag.None);
        }

        /// <summary>
        /// フラグ付きコンストラクタ
        /// </summary>
        /// <param name="data">クレジットデータ</param>
        /// <param name="datetime">日付</param>
        /// <param name="f">フラグ</param>
        public AccountCredit(CreditData data, DateTime datetime, ConstractFlag f)
        {
            constract(data, datetime, f);
        }

        /// <summary>
        /// The fields must be set before readInMonth, which reads currentData to compute the period
        /// and the credit filter. constractFlag is kept so that sumSql can apply the same join
        /// later.
        /// </summary>
        private void constract(CreditData data, DateTime datetime, ConstractFlag f)
        {
            DataSource = new BindingList<AccountRow>();
            LoadCategory();
            LoadCredit();


            currentData = data;
            this.datetime = datetime;
            constractFlag = f;
            
            readInMonth(datetime, f);
        }

        /// <summary>
        /// 月分のデータを読み込み
        /// </summary>
        private void readInMonth(DateTime datetime, ConstractFlag f)
        {
            IDatabaseAccess db = UserDatabase.GetDatabase();
            

            // 締め日、計算日計算
            between = currentData.GetBetween(datetime);
            DateTime start = between.Start;
            DateTime end = between.End;

            // Chooses INNER JOIN when the flag is set, so only rows with an unconfirmed record are
            // returned; otherwise a LEFT JOIN keeps every row.
            bool notyetOnly = EnumLib.HasFlag(f, ConstractFlag.NotYetConfirmOnly);

            // BETWEEN compares the text dates, and LENGTH(Date)=8 excludes day-less rows. The
            // joined cfm.Id becomes the NotYetConfirm column, which is NULL for rows with no
            // unconfirmed record.
            string sql = @"SELECT AccountRow.*, cfm.Id As NotYetConfirm FROM AccountRow "
                + (notyetOnly?"INNER":"LEFT")+@" JOIN AccountCreditNotYetConfirm AS cfm ON AccountRow.Id=cfm.Id"
                + @" WHERE Date BETWEEN '" + start.ToString("yyyyMMdd")
                + @"' AND '" + end.ToString("yyyyMMdd") + "'"
                + (Data is CreditDataAllOne ? " AND CreditId >= 0" : " AND CreditId=" + currentData.Id)
                + @" AND LENGTH(Date)=8 ORDER BY Date";

            DataTable dt = db.Select(sql);

            foreach (DataRow dr in dt.Rows)
            {
                // SQLite returns Id as a 64-bit integer, which is narrowed to int here.
                AccountRow row = new AccountRow((int)(Int64)dr["Id"], (string)dr["Date"]);
                setAccountRowFromData(row, dr);

                row.CreditConfirm = ((dr["NotYetConfirm"] is DBNull) ?
                    AccountRow.CreditConfirmType.Confirmed
                    : AccountRow.CreditConfirmType.NotYetConfirm);
                // Reset after filling, so a freshly loaded row counts as unchanged.
                row.IsChanged = false;
                
                Add(row);
            }
            // Records how many rows came from the database before FillSpaceRow runs.
            idRowCount = Count;
            SumTotal();

            FillSpaceRow();
        }

        protected override void addNewRow()
        {
            // A new row carries only the displayed month (yyyyMM) and no day.
            AccountRow row = new AccountRow(datetime.ToString("yyyyMM"));
            Add(row);
        }

        /// <summary>
        /// データ内の金額合計を確認済みと未確認でわけて集計する
        /// </summary>
        internal void SumTotal()
        {
            // Example: a confirmed row of 1000 and unconfirmed rows of 500 and 300 give
            // confirmTotal 1000, notYetConfirmTotal 800 and Total 1800. Rows without an
            // expenditure add nothing.
            confirmTotal = 0;
            notYetConfirmTotal = 0;

            foreach (AccountRow row in this)
            {
                if (row.Expenditure != null)
                {
                    // Any state other than Confirmed, Unnecessary included, counts toward the
                    // not-yet-confirmed total.
                    if (row.CreditConfirm == AccountRow.CreditConfirmType.Confirmed)
                    {
                        confirmTotal += (int)row.Expenditure;

                    }
                    else
                    {
                        notYetConfirmTotal += (int)row.Expenditure;
                    }
                }
            }
        }

        internal MonthSum[] ListMonthSum()
        {
            // 6ヶ月分のデータ、引落日ではなく実際のカード使用日を基準とする
            int LOOP_COUNT = 6;
            // メソッドを呼び出した月が今月中の場合は、6ヶ月"以前"になる
            MonthSum[] months = new MonthSum[LOOP_COUNT];

            // 来月分以降は対象外
            int minusShift = 3;
            DateTime iniDate;
            // Picks the newest month to report. A date of today or later is used as is; a date
            // within the last three months is replaced by today; an older date moves three months
            // forward. Example: a date five months back starts two months back, and the loop
            // covers that month and the five before it.
            if (datetime >= DateTime.Today)
                iniDate = datetime;
            else if (datetime >= DateTime.Today.AddMonths(-minusShift))
                iniDate = DateTime.Today;
            else
                iniDate = datetime.AddMonths(minusShift);

            for (int i = 0; i < LOOP_COUNT; i++)
            {
                // Each pass takes that month's billing period from the CreditData and then steps
                // back one month, so months[0] is the newest.
                CreditData.Between between = currentData.GetBetween(iniDate);
                MonthSum ms = new MonthSum();
                ms.Start = between.Start;
                ms.End = between.End;
                ms.Sum = sumSql(between.Start, between.End);
                ms.Date = iniDate;
                months[i] = ms;
                iniDate = iniDate.AddMonths(-1);
            }

            return months;
        }

        private int sumSql(DateTime start, DateTime end)
        {
            IDatabaseAccess db = UserDatabase.GetDatabase();

            String add = "";

            // Applies the same inner join as readInMonth when the object was built with
            // NotYetConfirmOnly.
            if(EnumLib.HasFlag(constractFlag, ConstractFlag.NotYetConfirmOnly))
            {
                add = " INNER JOIN accountCreditNotYetConfirm AS cfm ON AccountRow.Id=cfm.Id";
            }
            // Uses the same credit filter and the same eight-character date filter as readInMonth.
            string sql = @"SELECT SUM(Expenditure) AS Sum FROM AccountRow"+add
                + @" WHERE Date BETWEEN '" + start.ToString("yyyyMMdd")
                + @"' AND '" + end.ToString("yyyyMMdd") + "'"
                + (Data is CreditDataAllOne ? " AND CreditId >= 0" : " AND CreditId=" + currentData.Id)
                + @" AND LENGTH(Date)=8";

            DataTable dt = db.Select(sql);
            // SUM over no rows returns NULL, which is reported as 0; otherwise the 64-bit sum is
            // narrowed to int.
            if (dt.Rows[0]["Sum"] is DBNull)
                return 0;
            return (int)(long)dt.Rows[0]["Sum"];
        }

        /// <summary>
        /// Start and End are the billing period; Date is the month that period was computed from.
        /// </summary>
        internal struct MonthSum
        {
            internal DateTime Start;
            internal DateTime End;
            internal DateTime Date;
            internal int Sum;
        }
    }






}
