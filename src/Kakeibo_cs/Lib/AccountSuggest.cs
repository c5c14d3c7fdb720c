/*
 * Finds up to ten content suggestions from past AccountRow entries, ranked by how recent they are.
 * GetContentSuggest filters by a date window, an optional category and a prefix match. Kanji input
 * matches Content directly. Other input is turned into a romaji search string by
 * ConvertSuggestSearch and matched against the stored SuggestSearch column. ConvertSuggestSearch
 * takes each word's reading from the WordYomi table or from IME reverse conversion. RebuildSearch
 * recomputes SuggestSearch year by year with one content cache shared across all years.
 */
using System;
using System.Collections.Generic;
using CommonLib;
using System.Data;

namespace Kakeibo_cs.Lib
{
    /// <summary>
    /// 摘要入力時のサジェストウィンドウに表示する内容（候補）を検索する
    /// </summary>
    public class AccountSuggest
    {
        public class ResultAccountSuggest
        {
            /// <summary>
            /// Candidates in descending weight order, at most ten.
            /// </summary>
            internal List<string> Rows = new List<string>();
        }

        DateTime date;
        public AccountSuggest(DateTime date)
            : base()
        {
            // The month of this date chooses the date window for every GetContentSuggest call.
            this.date = date;
        }

        public ResultAccountSuggest GetContentSuggest(CategoryData cate, string str)
        {
            IDatabaseAccess db = UserDatabase.GetDatabase();
            //文字列を取得
            Dictionary<string, object> param = new Dictionary<string, object>();
            string searchStr = "";
            // Null or empty str adds no content filter, so every content in the window is a
            // candidate.
            if ((str != null) && (str != ""))
            {
                if (StringFunc.IsKanji(str))
                {
                    searchStr = " AND Content Like @Sugg ESCAPE '^'";
                    // The input goes through EscapeLike with the same '^' used in the ESCAPE
                    // clause, then % turns it into a prefix match.
                    param["@Sugg"] = db.EscapeLike(str, "^") + "%";
                }
                else
                {
                    //サジェスト検索文字列を作る
                    var suggSearch =
                        ConvertSuggestSearch(str);
                    // A null conversion leaves searchStr empty, so no content filter is applied.
                    if (suggSearch != null)
                    {
                        searchStr = " AND SuggestSearch Like @Sugg ESCAPE '^'";
                        param["@Sugg"] = db.EscapeLike(suggSearch, "^") + "%";
                    }
                }
            }
            var sql = "SELECT Content,Date FROM AccountRow "
                + "WHERE Date BETWEEN @DateStart AND @DateEnd AND content IS NOT NULL"
                + (cate != null ? " AND CategoryId = @CategoryId" : "") + searchStr;
            // If date is in the current month, the window runs from today minus 12 months to today
            // plus 6; otherwise it runs from date minus 9 months to date plus 9. Dates compare as
            // yyyyMMdd strings.
            if (date.ToString("yyyyMM") == DateTime.Today.ToString("yyyyMM"))
            {
                param["@DateStart"] = DateTime.Today.AddMonths(-12).ToString("yyyyMMdd");
                param["@DateEnd"] = DateTime.Today.AddMonths(6).ToString("yyyyMMdd");
            }
            else
            {
                param["@DateStart"] = date.AddMonths(-9).ToString("yyyyMMdd");
                param["@DateEnd"] = date.AddMonths(9).ToString("yyyyMMdd");
            }
            if (cate != null)
            {
                param["@CategoryId"] = cate.Id;
            }

            DataTable dt = db.Select(sql, param);

            //加重
            Dictionary<string, int> dic = new Dictionary<string, int>();
            int weight;
            foreach (DataRow dr in dt.Rows)
            {
                weight = 1;	//基礎点

                var ad = new KakeiboDate((string)dr["Date"]);
                // Weight depends on distance from today, not from date: strictly within one month
                // scores 3, within three months 2, otherwise 1. For example, an entry two months
                // ago adds 2, and weights for equal Content add up.
                if (ad.Date > DateTime.Today.AddMonths(-1) && ad.Date < DateTime.Today.AddMonths(1))
                {
                    weight = 3;	//1か月以内ならば+2
                }
                else if (ad.Date > DateTime.Today.AddMonths(-3) && ad.Date < DateTime.Today.AddMonths(3))
                {
                    weight = 2;	//3か月以内ならば+1
                }

                int currentWeight;
                if (!dic.TryGetValue((string)dr["Content"], out currentWeight))
                {
                    dic.Add((string)dr["Content"], 0);
                }
                dic[(string)dr["Content"]] += weight;   //重さを加算
            }

            ResultAccountSuggest result = new ResultAccountSuggest();
            //重みで降順ソート
            List<KeyValuePair<string, int>> kvps = new List<KeyValuePair<string, int>>(dic);
            kvps.Sort(
                    delegate(KeyValuePair<string, int> kvp1,
                    KeyValuePair<string, int> kvp2)
                    {
                        // Subtracting weights sorts in descending order; List.Sort is unstable, so
                        // ties have no fixed order.
                        return kvp2.Value - kvp1.Value;
                    }
                );
            foreach (KeyValuePair<string, int> kvp in kvps)
            {
                result.Rows.Add(kvp.Key);
                if (result.Rows.Count >= 10)
                {
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// 摘要からサジェストウィンドウ用の検索文字列を作る
        /// </summary>
        /// <param name="src"></param>
        /// <returns></returns>
        public static string ConvertSuggestSearch(string src)
        {
            IFEConvert imm = new IFEConvert();
            IDatabaseAccess db = CommonDatabase.GetDatabase();
            //変換候補を単語別に返してくれるので、単語ごとにローマ字検索用の文字列に変換してから結合する
            string[] strs = src.Trim().Replace('　', ' ').Split(new Char[] { ' ' });
            string search = "";
            foreach (string str in strs)
            {
                string yomi = null;
                //辞書があればその読みを使用
                var sql = "SELECT Yomi FROM WordYomi WHERE Word = @Word";
                Dictionary<string, object> dicParam = new Dictionary<string, object>();
                dicParam["@Word"] = str;
                var dt = db.Select(sql, dicParam);

                if (dt.Rows.Count > 0)
                {
                    // A dictionary entry takes priority over IME reverse conversion.
                    yomi = dt.Rows[0]["Yomi"] as string;
                }
                else
                {
                    //なければ逆変換する
                    var convert = imm.GetYomi(str);
                    if (convert == null)
                    {
                        // A failed reverse conversion leaves no search string at all (null), not just
                        // one word without it.
                        return null;
                    }
                    // The reverse-converted reading is made half-width before HiraToRoman.
                    yomi = StringConvert.ZenkakuToHankaku(convert);
                }
                // The romaji for each word is joined with single spaces, the same form
                // RebuildSearch stores and GetContentSuggest prefix-matches.
                search += (search.Length == 0 ? "" : " ") + (StringConvert.HiraToRoman(yomi));
            }

            return search;
        }
        /// <summary>
        /// AccountRowのSUggestSearchを再構築する
        /// </summary>
        /// <remarks>
        /// sqliteではregexpを実装していないため全件チェックする
        /// </remarks>
        internal static void RebuildSearch()
        {
            var db = UserDatabase.GetDatabase();
            //1件ずつやるとパフォーマンス出ないので年ごとにやる
            var yearSql = "SELECT DISTINCT SUBSTR(Date,1,4) AS Year FROM AccountRow";
            var yearDt = db.Select(yearSql);
            //摘要は重複が多いので、1回作った摘要はぬ-ぷっと記憶しておく
            var cache = new Dictionary<string, string>();
            foreach (DataRow dr in yearDt.Rows)
            {
                var year = dr[0] as string;
                rebuildSearchYear(year, cache);
            }
        }

        private static void rebuildSearchYear(string year, Dictionary<string, string> cache)
        {
            var db = UserDatabase.GetDatabase();
            //1件ずつやるとパフォーマンス出ないので年ごとにやる
            var dicParam = new Dictionary<string, object>();
            // GLOB with year + "*" selects dates starting with that year; LENGTH(Content) != 0
            // drops empty content, and NULL content as well, because the comparison is NULL.
            var sql = "SELECT Id,Content,SuggestSearch FROM AccountRow WHERE Date GLOB @Year AND LENGTH(Content) != 0";
            dicParam["@Year"] = year + "*";
            var dt = db.Select(sql, dicParam);
            dicParam.Clear();
            foreach (DataRow dr in dt.Rows)
            {
                var content = dr["Content"] as string;
                string search;
                //摘要が記憶されてない場合のみ作る
                if (cache.ContainsKey(content))
                {
                    search = cache[content];
                }
                else
                {
                    search = AccountSuggest.ConvertSuggestSearch(content);
                    // Null results are cached too, so a content whose conversion fails is tried
                    // only once.
                    cache[content] = search;
                }
                //現在の値と同じでなければ更新する
                if (dr["SuggestSearch"] as string != search)
                {
                    // Id is appended as text; dicParam is reused and @Sch is overwritten for each
                    // row.
                    sql = "Update AccountRow SET SuggestSearch=@Sch WHERE Id=" + dr["Id"];
                    dicParam["@Sch"] = search;
                    db.Execute(sql, dicParam);
                }
            }
        }
    }
}
