/*
 * Loads the Category table, ordered by Sort, into Rows keyed by Id, and counts the rows whose Use
 * flag is set. The constructor loads at once, and Read can be called again to reload.
 * AccountCategorySetting adds operations for the category settings: swapping display order,
 * listing the fixed icon set, and deleting a category together with its entries in Account.
 */
using System.Collections.Generic;

using CommonLib;
using System.Data;

namespace Kakeibo_cs.Lib
{
    public class CategoryList
    {
        /** <id, CategoryData> */
        public Dictionary<int, CategoryData> Rows = new Dictionary<int, CategoryData>();

        /// <summary>
        /// 使用中かのフラグが立っているデータ数
        /// </summary>
        private int useCount = 0;

        public int UseCount { get { return useCount; } }

        public CategoryList()
        {
            Read();
        }

        public void Read()
        {
            string sql = "SELECT * FROM Category ORDER BY Sort";
            sqlExecute(sql);
        }

        /// <summary>
        /// クエリ結果をRowsに格納する
        /// </summary>
        /// <param name="sql"></param>
        protected void sqlExecute(string sql)
        {
            IDatabaseAccess kdb = UserDatabase.GetDatabase();

            DataTable dt = kdb.Select(sql);
            // Clearing first makes each load replace the previous contents instead of adding to
            // them.
            Rows.Clear();
            useCount = 0;
            foreach (DataRow row in dt.Rows)
            {
                // Id comes back from SQLite as a long and is narrowed to int.
                CategoryData catData = new CategoryData((int)(long)row["Id"]);
                catData.Name = (string)row["Name"];
                catData.IconName = (string)row["Icon"];
                catData.InEx = (CategoryInEx)(int)row["InEx"];
                catData.Sort = (int)row["Sort"];
                // Only a stored value of 1 counts as in use.
                catData.Use = (int)row["Use"] == 1;

                // The "as" cast gives null when Memo is empty in the database (DBNull).
                catData.Memo = row["Memo"] as string;

                // Dictionary.Add throws if the same Id appears twice.
                Rows.Add(catData.Id, catData);

                if (catData.Use) useCount++;
            }
        }

        /** 指定したデータの使用中フラグを調べる */
        public bool IsUse(int id)
        {
            // An unknown id counts as not in use.
            if (this[id] != null && this[id].Use == true) return true;
            return false;
        }

        /** 指定したデータが存在するか調べる */
        public bool IsExists(int id)
        {
            if (this[id] == null) return false;
            return true;
        }

        /** 指定したIDのデータを返す */
        public CategoryData this[int id]
        {
            get
            {
                // An unknown id returns null instead of throwing.
                if (!Rows.ContainsKey(id)) return null;
                return Rows[id];
            }
        }

        /** 名前から検索 */
        public CategoryData SearchName(string str)
        {
            // Returns the first category with exactly this name, or null if there is none.
            foreach (KeyValuePair<int, CategoryData> kv in Rows)
            {
                CategoryData data = kv.Value;
                if (data.Name == str) return data;
            }
            return null;
        }
    }


    /**
	 * 補助科目設定専用のカテゴリリスト
	 */
    class AccountCategorySetting : CategoryList
    {
        internal AccountCategorySetting()
        {
            //補助科目使用中のみ条件を外す
            string sql = "SELECT * FROM Category ORDER BY Sort";
            // The base constructor has already loaded the rows, so they are read a second time
            // here.
            sqlExecute(sql);
        }

        /** 指定した2つのデータの表示順を交換 */
        internal void ExchangeSort(CategoryData data1, CategoryData data2)
        {
            //sortを交換してセーブ
            int temp = data1.Sort;
            // Each Update writes one row. For example, Sort values 2 and 5 become 5 and 2; Rows is
            // not reloaded.
            data1.Sort = data2.Sort;
            data1.Update();

            data2.Sort = temp;
            data2.Update();
        }

        /**
		 * 利用可能なアイコン一覧をリストで返す
		 */
        internal List<CategoryIconImage> IconList()
        {
            //固定
            string[] iconNames = { "None", "Bonus", "Buil", "Car", "Clothes", "Coin", "Daily", "Education", "Food", "Gama", "Home", "Hospital", "Maple", "Movie", "Salarie", "Social", "Tap" };
            // The list's order follows iconNames, with "None" first.
            List<CategoryIconImage> list = new List<CategoryIconImage>(iconNames.Length);
            foreach (string s in iconNames) list.Add(new CategoryIconImage(s));
            return list;
        }

        /** account_cshで使われているか調べる */
        internal bool IsCategoryUsedInAccount(CategoryData data)
        {
            Account account = new Account();
            return account.IsCategoryUsed(data);
        }

        /** 渡したカテゴリを破棄する */
        internal void DeleteData(CategoryData data)
        {
            //account_csh処理
            Account account = new Account();
            // Account entries and empty account rows are removed before the category row itself.
            account.DeleteCategory(data);
            //空白行削除
            account.DeleteEmptyAccountRow();
            //Category削除
            data.Delete();
        }
    }
}
