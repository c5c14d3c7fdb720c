/*
 * An account row without a real date. The constructors taking no argument or an id pass a fixed
 * dummy month to AccountRow. A nullable day-of-month and a Use flag are kept alongside it.
 * IsWritten treats the row as filled when any user field, the day included, is non-null.
 */
using System;
using System.Windows.Forms;
using CommonLib;

namespace Kakeibo_cs.Lib
{
    public class AccountRowOptional : AccountRow
    {
        /// <remarks>
        /// 日付は登録はされない、擬似的なデータの場合に使うが
        /// 妥当性検査に使用されているため設定しておく
        /// </remarks>
        private const string dateDummy = "200001";
        protected bool use;
        protected int? insertDay;

        public bool Use
        {
            get { return use; }
            set { use = value; }
        }

        public int? InsertDay
        {
            get { return insertDay; }
            set
            {
                if (value != null)
                {
                    // Accepts null or 1..31; for example, 0 or 32 throws. 31 is accepted because
                    // no real month is attached.
                    if (value <= 0 || value > 31)
                    {
                        throw new Exception("set Day error.");
                    }
                }
                insertDay = value;
            }
        }

        public override bool IsWritten
        {
            get
            {
                // Use is not checked, so a row with only Use set still counts as not written.
                return (this.insertDay != null || this.Category != null || this.Content != null || this.Income != null || this.Expenditure != null || this.Credit != null || this.Memo != null);
            }
        }

        public AccountRowOptional()
            : base(dateDummy)
        {
        }

        public AccountRowOptional(int id)
            : base(id, dateDummy)
        {
        }

        /// <summary>
        /// Goes straight to AccountRow's copy constructor; use and insertDay are not set here.
        /// </summary>
        public AccountRowOptional(AccountRow row)
            : base(row)
        {
        }
    }
}
