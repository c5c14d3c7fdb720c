/*
 * Loads every WordYomi row from the common database into a list of WordYomiData, with Word passed
 * to the constructor and Yomi set afterward. ConvertSuggestSearch looks words up in this same
 * table.
 */
using System.Collections.Generic;
using System.Linq;
using CommonLib;
using System.Data;

namespace Kakeibo_cs.Lib
{
    public class WordYomiList : List<WordYomiData>
    {
        public WordYomiList()
        {
            var db = CommonDatabase.GetDatabase();
            var sql = "SELECT * FROM WordYomi";

            DataTable dt = db.Select(sql);
            WordYomiData data;
            foreach (DataRow dr in dt.Rows)
            {
                data = new WordYomiData(dr["Word"] as string);
                data.Yomi = dr["Yomi"] as string;
                this.Add(data);
            }
        }
    }
}
