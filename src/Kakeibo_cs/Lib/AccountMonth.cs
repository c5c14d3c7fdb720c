/*
 * Holds every AccountRow of one month, with or without a day, in a sortable bound list. It also
 * keeps a per-day row count and the list of days that have diary entries. The constructor does all
 * loading in order: categories and credits, then the month's rows with their credit confirmation
 * state, then the diary days used to set HaveDiary. UpdateRow writes a row through
 * AccountRow.RefrectData and keeps idRowCount in step, appending a blank row after each insert.
 * AddDay and RemoveDay adjust the per-day counts when a row's day is edited.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using System.Windows.Forms;


namespace Kakeibo_cs.Lib
{
    public class AccountMonth : DGVSourceAccount
    {
        DateTime date;

        /// <summary>
        /// 表示する月
        /// </summary>
        public DateTime Date { get { return date; } }


        /// <summary>
        /// 月の収支(収入ー支出)
        /// </summary>
        public int MonthProfit
        {
            get
            {
                // Both totals are recomputed on every read. Example: income 300000 and expenditure
                // 250000 give 50000.
                return MonthIncome - MonthExpenditure;
            }
        }

        int? monthIncome;

        /// <summary>
        /// 月の収入
        /// </summary>
        public int MonthIncome
        {
            get
            {
                // The field is reset and refilled on each get, so it never holds a stale sum; null
                // incomes are skipped.
                monthIncome = 0;
                foreach (AccountRow ar in this)
                {
                    if (ar.Income != null)
                    {
                        monthIncome += ar.Income;
                    }

                }
                return (int)monthIncome;
            }
        }
        int? monthExpenditure;

        /// <summary>
        /// 月の支出
        /// </summary>
        public int MonthExpenditure
        {
            get
            {
                // Recomputed the same way as MonthIncome, skipping null expenditures.
                monthExpenditure = 0;
                foreach (AccountRow ar in this)
                {
                    if (ar.Expenditure != null)
                    {
                        monthExpenditure += ar.Expenditure;
                    }

                }
                return (int)monthExpenditure;
            }
        }
        /// <summary>
        /// Indexed directly by day number 1–31, which is why there are 32 slots; slot 0 stays
        /// unused.
        /// </summary>
        List<int> dayCount = new List<int>(32);
        Diary diary;

        public List<int> DiaryList;

        public AccountRow this[int i]
        {
            get
            {
                // The item is cast to AccountRow, so any other item type would throw an
                // InvalidCastException.
                return (AccountRow)List[i];
            }

            set
            {
                List[i] = value;

            }
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="date"></param>
        public AccountMonth(DateTime date) 
        {
            DataSource = new SortableBindingList<AccountRow>();
            constract(date);
        }

        private void constract(DateTime date)
        {
            LoadCategory();
            LoadCredit();
            // Fills the list with 32 zeros so that any day from 1 to 31 can be incremented without
            // first being added.
            dayCount.AddRange(Enumerable.Repeat(0, 32).ToArray());

            this.date = date;

            readInMonth();

            diary = new Diary();
            // Runs after readInMonth because the rows must exist first. A row without a day never
            // gets HaveDiary.
            DiaryList = diary.GetDayListInMonth(date);
            foreach (AccountRow row in this)
            {
                row.HaveDiary = row.Day != null
                                && DiaryList.Contains((int)row.Day);
            }

        }



        /// <summary>
        /// 月分のデータを読み込み
        /// </summary>
        private void readInMonth()
        {
            Clear();

            CommonLib.IDatabaseAccess db = UserDatabase.GetDatabase();
            // No LENGTH filter is applied, so the month's day-less yyyyMM rows load too. The
            // USING(id) join gives CreditNotYetConfirm, which is NULL when a row has no
            // unconfirmed record.
            string sql = 
                @"SELECT *, cc.Id AS CreditNotYetConfirm
                           FROM AccountRow LEFT JOIN AccountCreditNotYetConfirm AS cc USING(id)
                           WHERE Date GLOB '" + Date.ToString("yyyyMM") + @"*'
                           ORDER BY Date";
            DataTable dt = db.Select(sql);

            // Clears the cached totals; the getters rebuild them on every read.
            monthIncome = null;
            monthExpenditure = null;

            // 会計行生成して追加
            foreach (DataRow dr in dt.Rows)
            {
                AccountRow row = new AccountRow((int)((long)dr["Id"]), (string)dr["Date"]);
                setAccountRowFromData(row,dr);


                // クレジットの引落とし確認タイプ
                if (row.Credit != null)
                {
                    // Only rows with a credit get Confirmed or NotYetConfirm. Rows without a
                    // credit are Unnecessary whatever the join returned.
                    row.CreditConfirm = ((dr["CreditNotYetConfirm"] is DBNull) ?
                        AccountRow.CreditConfirmType.Confirmed
                        : AccountRow.CreditConfirmType.NotYetConfirm);
                }
                else
                {
                    row.CreditConfirm = AccountRow.CreditConfirmType.Unnecessary;
                }
                

                Add(row);
                // その日の会計の日付をカウント
                if (row.Date.Day != null)
                    dayCount[(int)row.Date.Day]++;
            }

            // Marks how many loaded rows have database Ids before FillSpaceRow adds more.
            idRowCount = Count;

            FillSpaceRow();
        }

        /// <summary>
        /// 指定した行を データベースへ反映する
        /// </summary>
        /// <param name="rowIndex"></param>
        public AccountRow.UpdateResult UpdateRow(int rowIndex)
        {
            AccountRow row = this[rowIndex];
            // Delete lowers idRowCount, and Insert raises it and appends a fresh day-less row.
            // Nothing and Update leave the count as it is.
            AccountRow.UpdateResult r = row.RefrectData();

            switch (r)
            {
                case AccountRow.UpdateResult.Delete:
                    idRowCount--;
                    break;
                case AccountRow.UpdateResult.Insert:
                    idRowCount++;
                    addNewRow();
                    break;
            }
            return r;
        }
        /// <summary>
        /// 日付カウント
        /// </summary>
        /// <param name="day"></param>
        public int AddDay(int day, AccountRow row)
        {
            // Refreshes the row's diary flag, then raises that day's count and returns the new
            // value. The day must lie within 0–31, or the list index throws.
            updatedDay(row);
            return ++dayCount[day];
        }
        /// <summary>
        /// 日付カウントを減らす
        /// </summary>
        /// <param name="day"></param>
        /// <returns></returns>
        public int RemoveDay(int day, AccountRow row)
        {
            // Same as AddDay, but lowers the count.
            updatedDay(row);
            return --dayCount[day];
        }
        /// <summary>
        /// 自分以外の行の変更
        /// </summary>
        /// <param name="row"></param>
        private void updatedDay(AccountRow row)
        {
            row.HaveDiary = row.Day != null
                && DiaryList.Contains((int)row.Day);
        }

        /// <summary>
        /// 指定した列に行を追加
        /// </summary>
        /// <param name="index"></param>
        public void AddRowAt(int index)
        {
            // The inserted row has Id 0 and no day until the user edits it.
            AccountRow row = new AccountRow(Date.ToString("yyyyMM"));
            Insert(index, row);
        }

        public void RemoveRowAt(int index)
        {
            AccountRow row = this[index];
            // Clearing makes the row unwritten, so UpdateRow deletes it from the database. If it
            // was never stored, UpdateRow does nothing. Only then is the row removed from the list
            // and FillSpaceRow called.
            row.Clear();
            UpdateRow(index);

            RemoveAt(index);
            FillSpaceRow();

        }
        protected override void addNewRow()
        {
            AccountRow row = new AccountRow(Date.ToString("yyyyMM"));
            Add(row);
        }

        /// <summary>
        /// 特定の日付の遺産の足し算
        /// </summary>
        /// <param name="dateYmd"></param>
        /// <returns></returns>
        public ResultAccountSumDay GetDaySum(string dateYmd)
        {
            ResultAccountSumDay rasd = new ResultAccountSumDay();

            // Rows match on the exact date string, so dateYmd must be the eight-character yyyyMMdd
            // form. Count includes matching rows that have no amounts.
            foreach (AccountRow row in this)
            {
                if (row.Date.DateStr == dateYmd)
                {
                    if (row.Income != null)
                    {
                        rasd.Income += (int)row.Income;
                    }
                    if (row.Expenditure != null)
                    {
                        rasd.Expenditure += (int)row.Expenditure;
                    }
                    rasd.Count ++;
                }
            }
            return rasd;
        }

        /// <summary>
        /// 特定の日付の遺産の計算結果
        /// </summary>
        public struct ResultAccountSumDay
        {
            /// <summary>
            /// Income and Expenditure are sums of the non-null amounts; Count is the number of
            /// matching rows.
            /// </summary>
            internal int Income;
            internal int Expenditure;
            internal int Count;
        }
    }//class
}//namespace
