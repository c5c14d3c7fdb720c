/*
 * Holds favourite account rows as a DGVSourceAccount list that a grid can bind to. Category and
 * credit lookups are loaded before the rows are read. With isEdit false, only rows with Use=1 are
 * read, the first ten by Sort. With isEdit true, every row is read and FillSpaceRow pads the list.
 * Update renumbers Sort from list position and saves changed rows; MoveData relocates a row by
 * copy, remove and insert.
 */
using System.Collections.Generic;
using CommonLib;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

namespace Kakeibo_cs.Lib
{
    /// <summary>
    /// お気に入りの行を保持するクラス。DataGridViewのSourceを兼ねる。
    /// 
    /// 項目の使用状態はUseプロパティ。
    /// 
    /// 前回登録などDGVの実体にはDataGridViewButtonを使う。
    /// </summary>
    class AccountFavorite : DGVSourceAccount
    {

        /// <summary>
        /// Hides the base indexer with a typed one; the cast throws if List holds an item of
        /// another type.
        /// </summary>
        public new AccountFavoriteData this[int i]
        {
            get { return (AccountFavoriteData)this.List[i]; }
            set { this.List[i] = value; }
        }

        internal int UseCount
        {
            get
            {
                // Counts rows whose Use is set; the foreach cast means every item must be an
                // AccountFavoriteData.
                int cnt = 0;
                foreach (AccountFavoriteData accountRow in this)
                {
                    if (accountRow.Use)
                    {
                        cnt++;
                    }
                }
                return cnt;
            }
        }

        public AccountFavorite()
            : base()
        {
            // Only this constructor assigns DataSource; the edit constructor does not assign it
            // here.
            this.DataSource = new BindingList<AccountFavoriteData>();
            constract(false);
        }

        public AccountFavorite(bool isEdit)
            : base()
        {
            constract(isEdit);
        }

        private void constract(bool isEdit)
        {
            LoadCategory();
            LoadCredit();

            // These base-class settings are set before read, so FillSpaceRow in edit mode uses
            // them.
            spaceRowNum = 3;
            minRowNum = 8;

            read(isEdit);
        }

        private void read(bool isEdit)
        {
            // isEdit false gives "SELECT * FROM AccountFavorite WHERE Use=1 ORDER BY Sort LIMIT
            // 10"; isEdit true gives "SELECT * FROM AccountFavorite ORDER BY Sort".
            var sql = "SELECT * FROM AccountFavorite" + (isEdit ? "" : " WHERE Use=1") + " ORDER BY Sort" + (isEdit ? "" : " LIMIT 10");
            sqlExecute(sql);

            if (isEdit)
            {
                FillSpaceRow();
            }

        }

        private void sqlExecute(string sql)
        {
            IDatabaseAccess db = UserDatabase.GetDatabase();
            System.Data.DataTable dt = db.Select(sql);
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                // Id is unboxed as long and narrowed to int, while Sort and Use are unboxed
                // directly as int, so those two columns must come back as boxed int.
                AccountFavoriteData ad = new AccountFavoriteData((int)(long)dr["Id"]);
                setAccountRowFromData(ad, dr);
                // A Day value that is not an int becomes null; an int outside 1..31 makes the
                // InsertDay setter throw.
                ad.InsertDay = dr["Day"] as int?;
                ad.Sort = (int)dr["Sort"];
                ad.Use = ((int)dr["Use"] != 0);
                base.Add(ad);
            }
            // Records how many rows came from the database, before any space rows are appended.
            this.idRowCount = base.Count;
        }

        protected override void addNewRow()
        {
            AccountFavoriteData ad = new AccountFavoriteData();

            base.Add(ad);
        }

        public void Update()
        {

            for (int i = 0; i < base.Count; i++)
            {
                AccountFavoriteData ad = this[i];
                if (ad.IsWritten)
                {
                    // Sort follows list index: a written row at index 2 with Sort 5 gets Sort 2
                    // and is marked changed. Rows that are not written keep their Sort but are
                    // still saved if already changed.
                    if (ad.Sort != i)
                    {
                        ad.Sort = i;
                        ad.IsChanged = true;
                    }
                }
                if (ad.IsChanged)
                {
                    ad.RefrectData();
                }

            }

        }

        internal void MoveData(int rowIndex, int atRowIndex)
        {

            AccountFavoriteData src = this[rowIndex];
            // The copy keeps Use, IsChanged and Sort. atRowIndex is applied after removal: moving
            // index 1 to 3 in [A,B,C,D,E] gives [A,C,D,B,E].
            AccountFavoriteData data = new AccountFavoriteData(src);

            this.RemoveAt(rowIndex);
            this.Insert(atRowIndex, data);
        }

        #region static

        internal static bool IsCategoryUsed(CategoryData data)
        {
            IDatabaseAccess db = UserDatabase.GetDatabase();
            // Only existence matters, so LIMIT 1 stops at the first match; the Id is concatenated
            // into the SQL text.
            string sql = "SELECT 1 FROM AccountFavorite WHERE CategoryId="
                + data.Id + " LIMIT 1";
            DataTable dt = db.Select(sql);

            return (dt.Rows.Count > 0);
        }

        internal static bool IsCreditUsed(CreditData data)
        {
            IDatabaseAccess db = UserDatabase.GetDatabase();
            string sql = "SELECT 1 FROM AccountFavorite WHERE CreditId="
                + data.Id + " LIMIT 1";
            DataTable dt = db.Select(sql);

            return (dt.Rows.Count > 0);
        }

        #endregion

    }
}
