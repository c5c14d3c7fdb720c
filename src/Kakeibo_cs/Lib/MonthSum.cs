/*
 * Builds a DataTable of six months of totals that ends at a given month: one int column per month
 * named yyyyMM (oldest first), plus Category and RowType columns. Rows are the in-use income
 * categories, then the in-use expenditure categories, then IncomeSum, ExpenditureSum and Profit
 * rows. All the work happens in the constructor through getDataMonthsColumn, which queries
 * AccountRow grouped by month and category. It writes each category's amount into that category's
 * cell and adds it into the running totals rows. A category cell with no data stays DBNull, while
 * the totals rows start at 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using CommonLib;

namespace Kakeibo_cs.Lib
{
    /// <summary>
    /// 月ごとの集計を作成する
    /// </summary>
    class MonthSum
    {
        /// <summary>
        /// 表示すべき月数
        /// </summary>
        private const int needMonth = 6;

        /// <summary>
        /// 最終月
        /// </summary>
        DateTime newestDateTime;

        /// <summary>
        /// 作成したデータ
        /// </summary>
        DataTable dataTable;
        internal DataTable DataTable
        {
            get { return dataTable; }
        }

        /// <summary>
        /// カテゴリ一覧
        /// </summary>
        CategoryList category;
        internal CategoryList Category { get { return category; } }

        /// <summary>
        /// 最終月
        /// </summary>
        internal DateTime NewestDateTime { get { return newestDateTime; } }

        /// <summary>
        /// 最初の月
        /// </summary>
        internal DateTime OldestDateTime { get { return newestDateTime.AddMonths(-MonthSum.needMonth + 1); } }

        internal MonthSum(DateTime newestDatetime)
        {
            this.newestDateTime = newestDatetime;

            // Without a category list passed in, a fresh CategoryList is created here; the other
            // constructor shares the caller's list.
            category = new CategoryList();

            getDataMonthsColumn();
        }

        internal MonthSum(DateTime newestDatetime, CategoryList category)
        {
            this.newestDateTime = newestDatetime;

            this.category = category;

            getDataMonthsColumn();
        }

        /// <summary>
        /// 月ごとの列とカテゴリ・集計の行を作成し、
        /// 月ごとの金額を入れた DataTable を作る
        /// </summary>
        private void getDataMonthsColumn()
        {
            IDatabaseAccess db = UserDatabase.GetDatabase();

            dataTable = new DataTable();

            // i runs from 5 down to 0, so the first column is five months before newestDateTime
            // and the last is newestDateTime itself.
            for (int i = needMonth - 1; i >= 0; i--)
            {
                DateTime columnMonth = newestDateTime.AddMonths(-i);
                string columnYearMonth = columnMonth.ToString("yyyyMM");
                DataColumn dataColumn = new DataColumn(columnYearMonth, typeof(int));
                dataTable.Columns.Add(dataColumn);
            }

            // カテゴリ列
            DataColumn categoryColumn = new DataColumn("Category", typeof(CategoryData));
            dataTable.Columns.Add(categoryColumn);

            // Summary rows leave Category as DBNull, so RowType is how consumers tell category
            // rows from totals.
            DataColumn rowTypeColumn = new DataColumn("RowType", typeof(MonthSum.RowType));
            dataTable.Columns.Add(rowTypeColumn);

            // カテゴリIdから行番号を引くための辞書
            Dictionary<int, int> categoryIndex = new Dictionary<int, int>();

            // 収入と出費を分けてループすることで収入行の後に出費行を作る
            foreach (KeyValuePair<int, CategoryData> pair in category.Rows)
            {
                CategoryData categoryData = pair.Value;
                // Making two passes puts every income row before every expenditure row; within
                // each group, the order follows category.Rows.
                if (categoryData.Use && categoryData.InEx == CategoryInEx.Income)
                {
                    DataRow categoryRow = dataTable.NewRow();
                    categoryRow["Category"] = categoryData;
                    categoryRow["RowType"] = MonthSum.RowType.Category;
                    dataTable.Rows.Add(categoryRow);

                    // Rows.Count - 1 is the index of the row just added; it is kept so that
                    // amounts found later by category Id land in the right row.
                    categoryIndex[categoryData.Id] = dataTable.Rows.Count - 1;
                }
            }
            foreach (KeyValuePair<int, CategoryData> pair in category.Rows)
            {
                CategoryData categoryData = pair.Value;
                if (categoryData.Use && categoryData.InEx == CategoryInEx.Expenditure)
                {
                    DataRow categoryRow = dataTable.NewRow();
                    categoryRow["Category"] = categoryData;
                    categoryRow["RowType"] = MonthSum.RowType.Category;
                    dataTable.Rows.Add(categoryRow);

                    categoryIndex[categoryData.Id] = dataTable.Rows.Count - 1;
                }
            }

            // 収入の月合計行
            DataRow incomeSumRow = dataTable.NewRow();
            incomeSumRow["RowType"] = MonthSum.RowType.IncomeSum;
            dataTable.Rows.Add(incomeSumRow);

            // 出費の月合計行
            DataRow expenditureSumRow = dataTable.NewRow();
            expenditureSumRow["RowType"] = MonthSum.RowType.ExpenditureSum;
            dataTable.Rows.Add(expenditureSumRow);

            // 合計行
            DataRow profitSumRow = dataTable.NewRow();
            profitSumRow["RowType"] = MonthSum.RowType.Profit;
            dataTable.Rows.Add(profitSumRow);

            // 月ごとのデータを作る (すでにMonth列はできている)
            for (int i = needMonth - 1; i >= 0; i--)
            {
                // Recomputes the same names as the column loop, so every key matches an existing
                // column.
                DateTime columnMonth = newestDateTime.AddMonths(-i);
                string columnYearMonth = columnMonth.ToString("yyyyMM");

                // 後でカウントアップさせるために0を入れておく
                expenditureSumRow[columnYearMonth] = 0;
                // Zero is needed because the sums below unbox these cells to int, and unboxing
                // DBNull would throw.
                incomeSumRow[columnYearMonth] = 0;
                profitSumRow[columnYearMonth] = 0;
            }

            // 集計
            {
                // 表示する最初の月の1日
                DateTime oldestMonth = newestDateTime.AddMonths(-needMonth + 1);
                string oldestDate = oldestMonth.ToString("yyyyMM01");
                // Day 31 as the upper bound makes the text comparison include every day of the
                // newest month, whatever its length.
                string newestDate = newestDateTime.ToString("yyyyMM31");

                // Grouping by month and category gives at most one row per pair, and rows with
                // neither amount are left out.
                string query = @"SELECT SUBSTR(Date,1,6) AS ym,CategoryId,SUM(Income) AS Income,SUM(Expenditure) AS Expenditure
                    FROM AccountRow
                    WHERE (Income IS NOT NULL OR Expenditure IS NOT NULL)
                      AND Date BETWEEN """ + oldestDate + @""" AND """ + newestDate + @"""
                    GROUP BY ym,CategoryId ORDER BY ym,CategoryId";

                DataTable categorySums = db.Select(query);

                foreach (DataRow row in categorySums.Rows)
                {
                    // ym is the first six characters of Date, so it matches one of the yyyyMM
                    // column names.
                    string keyMonth = (string)row["ym"];
                    int incomeOrExp = 0;

                    // Only an int Id of an in-use category gets its own cell; a null, non-int or
                    // unused Id still adds to the totals below.
                    if (row["CategoryId"] is int && category.IsUse((int)row["CategoryId"]))
                    {
                        CategoryData cate = category[(int)row["CategoryId"]];

                        switch (cate.InEx)
                        {
                            case CategoryInEx.Expenditure:
                                // SUM gives a long here; a null sum, meaning no amounts on that
                                // side, is skipped.
                                if (row["Expenditure"] is long)
                                {
                                    incomeOrExp = (int)(long)row["Expenditure"];
                                    expenditureSumRow[keyMonth] = (int)expenditureSumRow[keyMonth] + incomeOrExp;
                                    // Profit falls by expenditure and rises by income; for
                                    // example, 300 income and 120 expenditure in a month leave
                                    // Profit at 180.
                                    profitSumRow[keyMonth] = (int)profitSumRow[keyMonth] - incomeOrExp;
                                }
                                break;

                            case CategoryInEx.Income:
                                if (row["Income"] is long)
                                {
                                    incomeOrExp = (int)(long)row["Income"];
                                    incomeSumRow[keyMonth] = (int)incomeSumRow[keyMonth] + incomeOrExp;
                                    profitSumRow[keyMonth] = (int)profitSumRow[keyMonth] + incomeOrExp;
                                }
                                break;
                        }

                        // Only the amount for the category's own side is written, so an income
                        // category's expenditure is ignored here and in the totals.
                        dataTable.Rows[categoryIndex[cate.Id]][keyMonth] = incomeOrExp;
                    }
                    else
                    {
                        // With no category row to fill, both sides of the row still count toward
                        // the month totals and Profit.
                        if (row["Expenditure"] is long)
                        {
                            incomeOrExp = (int)(long)row["Expenditure"];
                            expenditureSumRow[keyMonth] = (int)expenditureSumRow[keyMonth] + incomeOrExp;
                            profitSumRow[keyMonth] = (int)profitSumRow[keyMonth] - incomeOrExp;
                        }
                        if (row["Income"] is long)
                        {
                            incomeOrExp = (int)(long)row["Income"];
                            incomeSumRow[keyMonth] = (int)incomeSumRow[keyMonth] + incomeOrExp;
                            profitSumRow[keyMonth] = (int)profitSumRow[keyMonth] + incomeOrExp;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Category marks a per-category row; the other three mark the totals rows added after all
        /// categories.
        /// </summary>
        public enum RowType { Category, IncomeSum, ExpenditureSum, Profit }
    }
}
