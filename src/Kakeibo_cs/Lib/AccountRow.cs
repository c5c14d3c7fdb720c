/*
 * Represents one household-account line and writes it to the AccountRow table. RefrectData picks
 * the action: a row whose fields are all empty is deleted, a row with Id 0 is inserted and gets
 * its Id from last_insert_rowid(), and any other row is updated. SetCreditConfirm keeps the credit
 * confirmation state in AccountCreditNotYetConfirm. Insert gives a credit row an unconfirmed
 * record, Update adds one when the state is Unnecessary and removes it when the credit is gone,
 * and Delete removes it. Insert and update parameters come from createUpdateSqlParam, which
 * derived classes can override, along with tablename.
 */
using System;
using System.Collections.Generic;


using CommonLib;
using Kakeibo_cs;

namespace Kakeibo_cs.Lib
{
    /// <summary>
    /// 会計の行
    /// </summary>
    public class AccountRow
    {

        /// <summary>
        /// Inserted into every SQL statement built here; because it is protected, a derived class
        /// can point the row at another table.
        /// </summary>
        protected string tablename = "AccountRow";

        /// <summary>
        /// 日付
        /// </summary>
        public KakeiboDate Date { get; set; }

        /// <summary>
        /// 日
        /// </summary>
        public int? Day
        {
            get
            {
                return Date.Day;
            }
            set
            {
                // Goes through KakeiboDate, which throws for a day that does not exist in the
                // month.
                Date.Day = value;
            }
        }

        /// <summary>
        /// 内容
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// 収入
        /// </summary>
        public int? Income { get; set; }


        /// <summary>
        /// 支出
        /// </summary>
        public int? Expenditure { get; set; }

        /// <summary>
        /// クレジット種類
        /// </summary>
        public CreditData Credit { get; set; }

        /// <summary>
        /// クレジット引き落とし確認タイプ
        /// </summary>
        public CreditConfirmType CreditConfirm { get; set; }

        protected CategoryData category;
        /// <summary>
        /// 会計分類
        /// </summary>
        public CategoryData Category
        {
            get
            {
                return category;
            }

            set
            {
                // Choosing a category clears the opposite amount: an expenditure category sets
                // Income to null, and an income category sets Expenditure to null. A null category
                // or any other InEx value leaves both amounts as they are.
                category = value;
                if (category != null)
                {
                    switch (category.InEx)
                    {
                        case CategoryInEx.Expenditure:
                            Income = null;
                            break;
                        case CategoryInEx.Income:
                            Expenditure = null;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 0 means the row is not stored. insertCore assigns the database Id, and deleteCore resets
        /// it to 0.
        /// </summary>
        protected int id;
        /// <summary>
        /// ID
        /// </summary>
        public int Id
        {
            get { return id; }
        }

        /// <summary>
        /// 登録されているか
        /// </summary>
        public bool IsRegisterd { get { return id != 0; } }


        /// <summary>
        /// 書き込み済みか
        /// </summary>
        public virtual bool IsWritten
        {
            // Only the day is tested, not the month, so a row that holds only its yyyyMM month
            // counts as empty.
            get
            {
                // 空行は記録しない
                return !
                    (
                    Date.Day == null &&
                    Category == null &&
                    Content == null &&
                    Income == null &&
                    Expenditure == null &&
                    Credit == null &&
                    Memo == null
                    );

            }
        }


        /// <summary>
        /// 値が変更されているか
        /// </summary>
        public bool IsChanged { get; set; }

        /// <summary>
        /// 日記を持っているか
        /// </summary>
        public bool HaveDiary { get; set; }

        /// <summary>
        /// 備考
        /// </summary>
        public string Memo { get; set; }

        /// <summary>
        /// クレジットの引落とし確認種類
        /// </summary>
        public enum CreditConfirmType
        {
            Unnecessary,            //確認不要
            Confirmed,              //確認済み
            NotYetConfirm           //未確認
        }

        /// <summary>
        /// 処理結果タイプ
        /// </summary>
        public enum UpdateResult
        {
            Nothing,
            Insert,
            Update,
            Delete
        }


        /// <summary>
        /// 日付を文字列から取り込む
        /// </summary>
        /// <param name="strDate"></param>
        public AccountRow(String strDate)
        {
            Date = new KakeiboDate(strDate);
        }

        public AccountRow(int id, String dateStr)
        {
            Date = new KakeiboDate(dateStr);
            this.id = id;
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="src"></param>
        protected AccountRow(AccountRow src)
        {
            // Date is copied by reference, so both rows share one KakeiboDate and see each other's
            // day changes. Memo, CreditConfirm, IsChanged and HaveDiary are not copied.
            id = src.id;
            Date = src.Date;
            category = src.category;
            Content = src.Content;
            Income = src.Income;
            Expenditure = src.Expenditure;
            Credit = src.Credit;
        }

        /// <summary>
        /// 内部専用Createメソッド
        /// </summary>
        /// <param name="src"></param>
        /// <returns></returns>
        public static AccountRow Create(AccountRow src)
        {
            // idなし(未登録)で取得
            return new AccountRow(src.Date.DateStr)
            {
                category = src.category,
                Content = src.Content,
                Income = src.Income,
                Expenditure = src.Expenditure,
                Credit = src.Credit
            };
        }


        /// <summary>
        /// 値をDBに反映、データの有無でInsert、Updateを自動判定
        /// </summary>
        /// <returns></returns>
        public virtual UpdateResult RefrectData()
        {

            // An empty row is deleted even when it has an Id. For a row that was never stored,
            // Delete returns Nothing.
            if (IsWritten == false)
            {
                return Delete();
            }


            if (IsRegisterd == true)
            {
                // Id有り  何かしらのデータアリ 主キーあり→Update処理
                return Update();

            }
            else
            {
                // Id無し
                Insert();
                // Insert returns nothing, so the result is fixed here.
                return UpdateResult.Insert;

            }

        }

        /// <summary>
        /// Insertでインスタンスを追加
        /// CreditIdは、nullをいれられるように関数を分けてる
        /// </summary>
        public virtual void Insert()
        {

            string sql = @"
                INSERT INTO " + tablename + @"
                (Date,CategoryId,Content,Income,Expenditure,CreditId,SuggestSearch,Memo)
                VALUES(@Date,@CategoryId,@Content,@Income,@Expenditure,@CreditId,@SugSch,@Memo);";
            insertCore(sql);

            // クレジットの支払い管理データ追加
            if (Credit != null)
            {
                // Runs after insertCore, so the confirmation record is built with the new Id
                // rather than 0.
                SetCreditConfirm(CreditConfirmType.NotYetConfirm);
            }
        }
        /// <summary>
        /// InsertのCore部分
        /// </summary>
        protected void insertCore(string sql)
        {
            // Reads last_insert_rowid() on the same database object right after the insert to
            // learn the new Id. The value comes back as long and is narrowed to int.
            var db = UserDatabase.GetDatabase();

            var param = createUpdateSqlParam();

            db.Execute(sql, param);

            // InsertしたIDを返してもらう 1件取得だから効率は悪いけどSQLite使うのはローカルだし
            sql = "SELECT last_insert_rowid()";
            System.Data.DataTable dt = db.Select(sql);
            System.Data.DataRow dr = dt.Rows[0];
            id = (int)(long)dr[0];

        }
        /// <summary>
        /// 存在のあるRowのデータを書き換える
        /// </summary>
        /// <returns></returns>
        public virtual UpdateResult Update()
        {
            string sql = @"
            UPDATE " + tablename + @"
            SET `Date` = @Date, CategoryId = @CategoryId, Content = @Content,
                Income = @Income, Expenditure = @Expenditure, CreditId = @CreditId,
                SuggestSearch = @SugSch, Memo = @Memo
            WHERE Id = " + id.ToString() + ";";


            UpdateResult r = updateCore(sql);

            // A credit row already Confirmed or NotYetConfirm keeps its state; only Unnecessary is
            // switched to NotYetConfirm. Without a credit, the unconfirmed record is removed on
            // every update.
            if (Credit != null)
            {
                // クレジット情報がある場合
                if (CreditConfirm == CreditConfirmType.Unnecessary)
                {
                    // 支払い管理がクレジットになってない場合
                    SetCreditConfirm(CreditConfirmType.NotYetConfirm);
                }
            }
            else
            {
                // クレジットが消えていた場合でも
                SetCreditConfirm(CreditConfirmType.Unnecessary);
            }

            return r;



        }


        protected UpdateResult updateCore(string sql)
        {
            var db = UserDatabase.GetDatabase();

            var param = createUpdateSqlParam();

            db.Execute(sql, param);
            // Reports Update whatever number of rows the statement changed.
            return UpdateResult.Update;
        }

        public virtual UpdateResult Delete()
        {
            // The confirmation record is removed before the row itself. For an unregistered row
            // this step runs with Id 0.
            SetCreditConfirm(CreditConfirmType.Unnecessary);

            string sql = "DELETE FROM "+tablename+" WHERE Id = "+id+";";
            return deleteCore(sql);

        }
        protected UpdateResult deleteCore(string sql)
        {
            // A row that was never stored has nothing to delete, so Nothing is returned and the
            // database is not touched.
            if (!IsRegisterd)
            {
                return UpdateResult.Nothing;
            }
            var db = UserDatabase.GetDatabase();

            db.Execute(sql);

            // With Id back at 0, a later RefrectData inserts the row as new.
            id = 0;
            return UpdateResult.Delete;
        }

        /// <summary>
        /// クレジット引き落とし状態をセットする
        /// </summary>
        /// <param name="type"></param>
        public void SetCreditConfirm(CreditConfirmType type)
        {
            // Confirmed and Unnecessary both remove the row from the unconfirmed table, and
            // NotYetConfirm adds it. The property is updated afterwards in every case.
            AccountCreditData acd = new AccountCreditData(id);
            switch (type)
            {
                case CreditConfirmType.Confirmed:
                    acd.Delete();
                    // クレジットの未確認データを削除
                    break;
                case CreditConfirmType.NotYetConfirm:
                    acd.Insert();
                    break;
                case CreditConfirmType.Unnecessary:
                    acd.Delete();
                    //クレジットの未確認データから削除
                    break;
            }
            CreditConfirm = type;

        }
        /// <summary>
        /// データを書き込む用のインスタンスを返す 各派生クラスはこっちをOverrideしてね
        /// </summary>
        /// <returns>SQLiteへ渡すDictionary</returns>
        protected virtual Dictionary<string, Object> createUpdateSqlParam()
        {

            Dictionary<string, Object> param = new Dictionary<string, Object>();
            param["@Date"] = Date.DateStr;
            // CategoryId and CreditId default to null, so rows without a category or credit store
            // NULL.
            param["@CategoryId"] = null;
            if (Category != null)
                param["@CategoryId"] = Category.Id;
            param["@Content"] = Content;
            param["@Income"] = Income ?? (object)null;
            param["@Expenditure"] = Expenditure ?? (object)null;
            param["@CreditId"] = null;
            if (Credit != null)
                param["@CreditId"] = Credit.Id;
            param["@SugSch"] = null;
            // SuggestSearch is derived from Content by AccountSuggest only when Content is
            // non-empty; otherwise it is stored as NULL.
            if (Content != null && Content.Length > 0)
            {
                param["@SugSch"] = AccountSuggest.ConvertSuggestSearch(Content);
            }
            param["@Memo"] = Memo;
            return param;
        }

        /// <summary>
        /// 書いてある値を消去
        /// </summary>
        /// <returns></returns>
        public void Clear ()
        {
            // Removing the day leaves the yyyyMM month, so the row keeps its month. Setting
            // Category to null clears no amounts, because the setter acts only on a non-null
            // category.
            Date.Day = null;
            Category = null;
            Content = null;
            Income = null;
            Expenditure = null;
            Credit = null;
            Memo = null;
            IsChanged = true;

        }

    }

    
}
