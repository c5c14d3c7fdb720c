/*
 * Holds a recurring account entry that is inserted each month on a set day, shifted to a bank
 * business day as the holiday setting says. nextInsertYm holds the month of the next pending
 * entry, and NextInsert turns it into the actual date. InsertAccountRow inserts rows while that
 * date is not after the clock's today, moving on one month after each row. Update, Insert and
 * Delete write the settings, including that month as yyyyMM, to the AccountAutoInput table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonLib;
using System.Windows.Forms;
using System.Timers;

namespace Kakeibo_cs.Lib
{
    public class AutoInputData : AccountRowOptional
    {
        /// <summary>
        /// Source of today's date for scheduling. The ISystemClock constructor lets a caller supply
        /// its own clock.
        /// </summary>
        private readonly ISystemClock clock;

        public AutoInputHoliday Holiday
        {
            get { return holiday; }
            set { holiday = value; }
        }
        /// <summary>
        /// By default, a date that falls on a non-business day is moved to a later day.
        /// </summary>
        private AutoInputHoliday holiday = new AutoInputHoliday(AutoInputHolidayKey.AfterHoliday);

        /// <summary>
        /// 前回、管理対象となっている年月
        /// </summary>
        private DateTime nextInsertYm;
        public DateTime NextInsertYm
        {
            get { return nextInsertYm; }
        }

        /// <summary>
        /// 次回入力日を取得
        /// </summary>
        /// <returns>入力する日付。入力予定が無い場合はnull。</returns>
        public DateTime? NextInsert
        {
            get { return getNextInsertFromYm(this.nextInsertYm); }
        }

        #region コンストラクタ
        // -----------------------------------------------
        // #### コンストラクタ==============================
        // -----------------------------------------------
        public AutoInputData()
        {
            this.clock=SystemClock.Instance;
            
            this.construct(null, "20200115");
        }

        public AutoInputData(int id, int? day, string strNextInsertYmd)
            : base (id)
        {
            this.construct(day, strNextInsertYmd);
            this.clock = SystemClock.Instance;
        }

        public AutoInputData(ISystemClock clock, int? day, string strNextInsertYmd)
        {
            this.clock = clock;
            this.construct(day, strNextInsertYmd);
        }

        private void construct(int? day, string strNextInsertYmd)
        {
            this.tablename = "AccountAutoInput";

            this.InsertDay = day;

            // yyyyMMだったら
            if (strNextInsertYmd.Length == 6)
            {
                this.nextInsertYm = DateParse.Ym(strNextInsertYmd);
            }
            // yyyyMMddだったら
            else if (strNextInsertYmd.Length == 8)
            {
                // An eight-digit date keeps its day part, but only the year and month matter,
                // because getInsertInMonth rebuilds the day.
                DateParse.Ymd(strNextInsertYmd, out nextInsertYm);
            }
        }
        #endregion

        /// <summary>
        ///	今日を含む、次に入力が必要な年月を設定する。
        /// </summary>
        public void NewNextInsert()
        {
            // Without an insert day there is no schedule, and the month stays unchanged.
            if (!this.insertDay.HasValue)
            { return; }

            DateTime today = clock.Today;
            int thisYearMonthDaysCount =
                DateTime.DaysInMonth(today.Year, today.Month);
            DateTime from = today.AddMonths(1);

            // 入力日が今日より後で、今日が月末でない場合、
            // 翌月ではなく今月を起点に取得する
            bool overToday = today.Day < this.insertDay
                       && this.insertDay != 0;
            bool isMonthEnd = today.Day == thisYearMonthDaysCount;

            // For example, today the 10th with insert day 25 keeps this month as the start. Today
            // the 28th with day 25 keeps next month.
            if (overToday && !isMonthEnd)
            {
                from = today;
            }

            // The business-day shift can move the date past today, so the computed date, not the
            // raw day, decides. If it is today or earlier, the month after from is used.
            DateTime d = this.getNextInsertFromYm(from).Value;


            // 今日以前の予定なら翌月へ進める
            if (d <= today)
            {
                nextInsertYm = from.AddMonths(1);
                return;
            }

            nextInsertYm = from;
        }

        /// <summary>
        /// NextInsertDateを翌月に更新
        /// </summary>
        private void updateNextInsertYm()
        {
            this.nextInsertYm = this.nextInsertYm.AddMonths(1);
        }

        /// <summary>
        /// 年月から、入力予定日時を取得する。休日判定あり
        /// </summary>
        /// <param name="dt">年月(日時は無視)</param>
        /// <returns>入力予定日時</returns>
        private DateTime? getNextInsertFromYm(DateTime dt)
        {
            if (!this.insertDay.HasValue)
            { return null; }

            DateTime ret = getInsertInMonth(dt);

            int offset = 0;
            switch (this.holiday.Key)
            {
                case AutoInputHolidayKey.None:
                    return ret;
                case AutoInputHolidayKey.AfterHoliday:
                    offset = 1;
                    break;
                case AutoInputHolidayKey.BeforeHoliday:
                    offset = -1;
                    break;
                default:
                    throw new Exception("holidayが不正");
            }

            // 一番指定の日に近い、営業日を探す
            while (!CommonLib.Holiday.IsBusinessDayBank(ret))
            {
                // Moves one day at a time in the chosen direction until it reaches a bank business
                // day. For example, with AfterHoliday, two non-business days in a row move the
                // date forward by two.
                ret = ret.AddDays(offset);
            }

            return ret;
        }

        /// <summary>
        /// dtの年月での、予定入力日を取得。
        /// </summary>
        private DateTime getInsertInMonth(DateTime dt)
        {
            // The day is zero-padded, so day 5 adds 05 to the yyyyMM, making an eight-digit date
            // string.
            return CommonLib.Date.GetDateNotOver(dt.ToString("yyyyMM") + this.insertDay.Value.ToString("00"));
        }

        /// <summary>
        /// この設定情報により入力して良い分を入力する
        /// </summary>
        public void InsertAccountRow()
        {
            // Returns early when the entry is disabled, has no insert day, or its next date is
            // still in the future.
            if (!this.use || !this.insertDay.HasValue
                || this.NextInsert > this.clock.Today)
            { return; }

            this.insertAccountRow();
        }

        /// <summary>
        /// この設定情報により入力して良い分を入力する
        /// </summary>
        protected virtual void insertAccountRow()
        {
            // Each pass inserts one month's row and moves nextInsertYm on, so a long gap catches
            // up on missed months. 50 caps how many rows one call can add.
            int max = 50;
            for (int i = 0; i < max; i++)
            {
                if (this.NextInsert > clock.Today)
                { return; }

                AccountRow r = this.newAccountRow();

                // The row gets the business-day-adjusted date, not the raw insert day.
                r.Date.DateStr = this.NextInsert.Value.ToString("yyyyMMdd");

                r.Insert();
                // Moved on after each insert, so the loop's date check sees the next month.
                this.updateNextInsertYm();
                this.RefrectData();
            }
        }

        protected virtual AccountRow newAccountRow()
        {
            return AccountRow.Create(this);
        }

        public override AccountRow.UpdateResult Update()
        {
            // The Id is joined into the SQL text, while the other fields come as parameters from
            // createUpdateSqlParam.
            string sql =
                @"
            UPDATE " + this.tablename + @"
            SET Day=@Day, Content=@Content, CategoryId=@CategoryId, Income=@Income, Expenditure=@Expenditure, CreditId=@CreditId,
                Holiday=@Holiday, Use=@Use, NextInsert=@NextInsert, Memo=@Memo
            WHERE Id = " + id.ToString();

            return updateCore(sql);
        }

        public override void Insert()
        {
            string sql =
            @"
            INSERT INTO " + this.tablename + @"
            (Day,CategoryId,Content,Income,Expenditure,CreditId,Holiday,Use,NextInsert,Memo)
            VALUES(@Day,@CategoryId,@Content,@Income,@Expenditure,@CreditId,@Holiday,@Use,@NextInsert,@Memo)";

            insertCore(sql);
        }

        public override AccountRow.UpdateResult Delete()
        {
            string sql =
            "DELETE FROM " + tablename + " WHERE Id = " + this.id;

            return deleteCore(sql);
        }

        protected override Dictionary<string, object> createUpdateSqlParam()
        {
            Dictionary<string, object> p = base.createUpdateSqlParam();

            p["@Day"] = insertDay;
            p["@Holiday"] = this.Holiday.Key;
            p["@Use"] = use ? 1 : 0;
            // Only the year and month are stored, matching the six-character branch of construct.
            p["@NextInsert"] = this.nextInsertYm.ToString("yyyyMM");
            p["@Memo"] = Memo;

            return p;
        }
    }
}
