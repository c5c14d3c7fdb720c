/*
 * Loads Credit rows ordered by Sort into Rows and counts those whose Use equals 1. Keys maps each
 * Id to its position in Rows. The flags constructor can put the all-cards pseudo card first and
 * can skip the read, so a subclass can run its own query through sqlExecute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonLib;
using System.Data;

namespace Kakeibo_cs.Lib
{
    public class CreditList
    {
        [Flags]
        public enum ConstractType { None = 0, NoRead = 1, AllOne = 2 };

        int useCount = 0;
        public int UseCount { get { return useCount; } }

        public List<CreditData> Rows = new List<CreditData>();
        private Dictionary<int, int> Keys = new Dictionary<int, int>();

        public CreditList()
        {
            Read();
        }

        public CreditList(ConstractType t)
        {
            // The all-cards entry is added before reading and never put in Keys, so read rows
            // start at position 1 and the indexer cannot return it.
            if (EnumLib.HasFlag(t, ConstractType.AllOne))
            {
                CreditData all = new CreditDataAllOne();
                Rows.Add(all);
            }
            if (!EnumLib.HasFlag(t, ConstractType.NoRead))
            {
                Read();
            }
        }

        private void Read()
        {
            var sql = "SELECT * FROM Credit ORDER BY Sort";
            sqlExecute(sql);
        }

        protected void sqlExecute(string sql)
        {
            var db = UserDatabase.GetDatabase();
            var dt = db.Select(sql);
            foreach (DataRow dr in dt.Rows)
            {
                var data = new CreditData((int)(long)dr["Id"]);

                data.Name = dr["Name"] as string;
                data.IconName = dr["Icon"] as string;
                data.Sort = (int)dr["Sort"];
                // Use is true only for exactly 1, whereas AccountFavorite treats any non-zero
                // value as true.
                data.Use = ((int)dr["Use"] == 1);
                data.Memo = dr["Memo"] as string;

                Rows.Add(data);
                // Dictionary.Add throws on a repeated Id; the stored value is the row's index just
                // after it is added.
                Keys.Add(data.Id, Rows.Count - 1);
                if (data.Use)
                {
                    // useCount is not reset between sqlExecute calls, so it adds up across them.
                    this.useCount++;
                }
            }

        }

        /// <summary>
        /// 指定IDのカードを返す
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public CreditData this[int id]
        {
            get
            {
                // An unknown Id, including -1 for the all-cards entry, returns null instead of
                // throwing.
                if (IsExists(id) == false)
                {
                    return null;
                }
                return Rows[Keys[id]];
            }
        }

        public bool IsExists(int id)
        {
            return Keys.ContainsKey(id);
        }

    }
}
