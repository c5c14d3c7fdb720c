/*
 * Keeps the scheduled auto-input rows from the `AccountAutoInput` table as the grid's bound list.
 * The constructor loads categories and cards, then reads rows: only rows in use for posting, or
 * every row plus blank rows for editing. `idRowCount` counts the rows that exist in the database,
 * separate from the blank padding. `Update` writes changed rows back and recounts them, and
 * `InsertAccountRows` asks each row to post itself into the account book.
 */
using System;
using System.ComponentModel;
using System.Data;
using CommonLib;

namespace Kakeibo_cs.Lib
{
    /// <summary>
    /// 自動記入の行を保持するクラス。DataGridViewのSourceを兼ねる。
    /// </summary>
    class AccountAutoInput : DGVSourceAccount
    {
        /// <summary>
        /// Hides the base indexer with a cast, so the list must hold only `AutoInputData` or access
        /// throws.
        /// </summary>
        public new AutoInputData this[int i]
        {
            get { return (AutoInputData)this.List[i]; }
            set { this.List[i] = value; }
        }

        /// <summary>
        /// 使用中の自動記入だけを読み込む(記入用)
        /// </summary>
        public AccountAutoInput()
            : this(false)
        {
        }

        /// <summary>
        /// isEditなら全件を読み込み、入力用の空行を足す
        /// </summary>
        public AccountAutoInput(bool isEdit)
            : base()
        {
            this.DataSource = new BindingList<AutoInputData>();
            LoadCategory();
            LoadCredit();

            spaceRowNum = 3;
            minRowNum = 8;

            read(isEdit);
        }

        private void read(bool isEdit)
        {
            // Without `isEdit` only rows with `Use=1` are read, and ordering by `Id` keeps the
            // grid order stable between loads.
            var sql = "SELECT * FROM AccountAutoInput" + (isEdit ? "" : " WHERE Use=1") + " ORDER BY Id";
            IDatabaseAccess db = UserDatabase.GetDatabase();
            foreach (DataRow dr in db.Select(sql).Rows)
            {
                // SQLite integers arrive as long, hence the double cast; a NULL `Day` stays null
                // and a NULL `NextInsert` becomes "".
                AutoInputData ad = new AutoInputData((int)(long)dr["Id"], dr["Day"] as int?, dr["NextInsert"] as string ?? "");
                setAccountRowFromData(ad, dr);
                // Holiday is stored as the number of AutoInputHolidayKey (the enum parameter of createUpdateSqlParam).
                ad.Holiday = new AutoInputHoliday((AutoInputHolidayKey)(int)dr["Holiday"]);
                // `Use` is stored as an integer, where any nonzero value means in use.
                ad.Use = ((int)dr["Use"] != 0);
                // A NextInsert that is neither yyyyMM nor yyyyMMdd (the seed rows' 00010101) is not set yet.
                if (ad.NextInsertYm == DateTime.MinValue)
                {
                    // Gives the row a fresh next-insert value before it is listed, so posting
                    // never meets the unset value.
                    ad.NewNextInsert();
                }
                base.Add(ad);
            }
            // Counted before padding, so blank rows are not included.
            this.idRowCount = base.Count;

            // Only the editing grid gets blank rows for typing new entries.
            if (isEdit)
            {
                FillSpaceRow();
            }
        }

        /// <summary>
        /// Supplies an empty `AutoInputData` whenever the base asks for a new row.
        /// </summary>
        protected override void addNewRow()
        {
            base.Add(new AutoInputData());
        }

        /// <summary>
        /// 変更された行を保存し、空行を補充する
        /// </summary>
        public void Update()
        {
            // The count is rebuilt from `IsRegisterd` after saving, so rows that `RefrectData` has
            // just registered are included.
            idRowCount = 0;
            for (int i = 0; i < base.Count; i++)
            {
                AutoInputData ad = this[i];
                if (ad.IsChanged)
                {
                    ad.RefrectData();
                    ad.IsChanged = false;
                }
                if (ad.IsRegisterd)
                {
                    idRowCount++;
                }
            }
            FillSpaceRow();
        }

        /// <summary>
        /// 予定日が来ている自動記入を家計簿に記入する。次回の年月も保存される。
        /// </summary>
        internal void InsertAccountRows()
        {
            // Each row decides for itself whether its date has come, so calling this on every row
            // is expected.
            foreach (AutoInputData ad in this)
            {
                ad.InsertAccountRow();
            }
        }
    }
}
