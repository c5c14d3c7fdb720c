/*
 * Loads, edits and stores the list of series shown on the trends graph as one space-separated
 * config value. Each entry is either a category Id or one of the summary row names. GetList must
 * run first, because it creates the in-memory list; Add and Remove change that list, and Save
 * writes it back. While entries are read, isValid marks the setting dirty when a stored category
 * Id is no longer in use, so SaveIfDirty can write back the cleaned list.
 */
using System;
using System.Collections.Generic;

namespace Kakeibo_cs.Lib
{
    /// <summary>
    /// 推移のタブの設定取得・保存を行うクラス
    /// 系列はカテゴリ Id か集計行の名前で、空白区切りで保存する
    /// </summary>
    class GraphSeriesSetting
    {
        /// <summary>
        /// Used only to check whether a numeric entry is a category that is in use.
        /// </summary>
        CategoryList category;
        KakeiboConfig config;
        /// <summary>
        /// Null until GetList runs, so Add, Remove and Save depend on GetList having been called.
        /// </summary>
        List<string> list;
        /// <summary>
        /// Set only when a numeric entry names a category that is not in use; cleared by GetList
        /// and Save.
        /// </summary>
        bool isDirty;

        /// <summary>
        /// コンストラクタ
        /// カテゴリが必要。設定がなくカテゴリが消えているとき
        /// にもとから消す処理を書くのは面倒なので、表示するときに消す
        /// </summary>
        /// <param name="category">カテゴリ</param>
        internal GraphSeriesSetting(CategoryList category)
        {
            this.category = category;
            config = new KakeiboConfig(KakeiboConfigKeys.MonthsGraphSeries);
        }

        /// <summary>
        /// 設定を取得する
        /// 設定がなにもなかったら何かしら入れておく
        /// </summary>
        /// <returns>保存されているカテゴリ Id とカテゴリ系統の集計行</returns>
        internal List<string> GetList()
        {
            string strSetting;

            if (config.Exists)
            {
                strSetting = config.Value;
            }
            else
            {
                // With nothing stored, this default goes through the same parsing and checks, so
                // its Ids are kept only if those categories are in use.
                strSetting = "5 6";
            }

            list = new List<string>();
            // Cleared before parsing, so it ends up reflecting only entries dropped during this
            // read.
            isDirty = false;
            if (strSetting != null)
            {
                // 空白区切りなのでSplit
                string[] strSplit = strSetting.Split(' ');
                // Split on a single space, so a double space gives an empty entry, which isValid
                // rejects. For example, "7 Profit 7 x" yields 7 (if in use) and Profit; the second
                // 7 is a duplicate and x is invalid.
                foreach (var item in strSplit)
                {
                    Add(item);
                }
            }
            return list;
        }

        /// <summary>
        /// リストに加えることができるかを判定
        /// </summary>
        /// <param name="str">文字列</param>
        /// <returns></returns>
        private bool isValid(string str)
        {
            int categoryId;
            // A numeric string is always treated as a category Id and never as a summary name.
            if (int.TryParse(str, out categoryId))
            {
                // 存在するカテゴリか
                if (category.IsUse(categoryId))
                {
                    return true;
                }
                else
                {
                    // カテゴリ利用設定されていないか消していた場合、
                    isDirty = true;
                }
            }
            else
            {
                // These are the only non-numeric names accepted; anything else, including an empty
                // string, returns false.
                switch (str)
                {
                    case "ExpenditureSum":
                    case "IncomeSum":
                    case "Profit":
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 「推移」のグラフ表示系列設定を追加する
        /// </summary>
        /// <param name="str">項目名</param>
        internal bool Add(string str)
        {
            // Adds nothing when the entry is invalid or already present, and returns false in both
            // cases.
            if (isValid(str))    // カテゴリに存在するか、「収入」「出費」「収支」
            {
                // 重複チェック
                if (!list.Contains(str))
                {
                    list.Add(str);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 「推移」のグラフ表示系列設定から項目を消す
        /// </summary>
        /// <param name="str">項目名</param>
        internal bool Remove(string str)
        {
            if (isValid(str))
            {
                // Returns true for any valid entry, whether or not it was actually in the list.
                list.Remove(str);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 設定を保存する
        /// </summary>
        internal void Save()
        {
            // Joined with single spaces to match the Split in GetList; for example, ["3","Profit"]
            // is stored as "3 Profit".
            config.Value = String.Join(" ", list.ToArray());
            isDirty = false;
        }

        /// <summary>
        /// 設定に変更があったら保存する
        /// </summary>
        internal void SaveIfDirty()
        {
            // GetList rebuilds the list from the stored value, so unsaved Add or Remove changes
            // are replaced before the dirty check.
            GetList();      // カテゴリ消した
            if (isDirty)
            {
                Save();
            }
        }
    }
}
