/*
 * Holds the table names of the user database as constants, one for each CREATE TABLE in
 * KakeiboUserDatabaseSql.
 */
namespace Kakeibo_cs.Lib {
    /// <summary>
    /// Userデータベースに使用されるテーブル設計情報をConstant変数でまとめたクラス。
    /// </summary>
    internal static class KakeiboUserDatabaseTable {
        internal const string User = "User";
        internal const string AccountRow = "AccountRow";
        internal const string Category = "Category";
        internal const string Credit = "Credit";
        /// <summary>
        /// This is the name created by the TableCreditNotYetConfirm script, whose constant name
        /// does not include the Account prefix.
        /// </summary>
        internal const string AccountCreditNotYetConfirm = "AccountCreditNotYetConfirm";
        internal const string AccountAutoInput = "AccountAutoInput";
        internal const string AccountFavorite = "AccountFavorite";
        internal const string Diary = "Diary";
        internal const string Settings = "Settings";
    }
}
