using System.Collections.Generic;
using System.Linq;
using CommonLib;
using System.Data;

namespace Kakeibo_cs.Lib
{
    /// <summary>
    /// Loads every row of the WordYomi table once at construction; later edits to the table are not
    /// reflected until a new list is built.
    /// </summary>
    public class WordYomiList : List<WordYomiData>
    {
        public WordYomiList()
        {
            var db = CommonDatabase.GetDatabase();
            var sql1 = "SELECT * FROM WordYomi";

            DataTable dt1 = db.Select(sql1);
            WordYomiData data1;
            foreach (DataRow dr in dt1.Rows)
            {
                data1 = new WordYomiData(dr["Word"] as string);
                data1.Yomi = dr["Yomi"] as string;
                this.Add(data1);
            }
        }
    }
}
