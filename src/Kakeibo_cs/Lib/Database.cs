/*
 * Holds the shared table names and the enums used as keys and choices for income or expense
 * categories, holiday auto-input and configuration settings. Each enum lists its members without
 * explicit values, so a member's number is its position.
 */
using System.Data.SQLite;
using CommonLib;


namespace Kakeibo_cs.Lib
{
	static class KakeiboCommonDatabaseTable
	{
		internal const string Settings = "Settings";
		internal const string WordYomi = "WordYomi";
	}

    public enum CategoryInEx
    {
        Income,
        Expenditure
    }

    public enum AutoInputHolidayKey
    {
        None,
        BeforeHoliday,
        AfterHoliday
    }

    /// <summary>
    /// Nothing is first, so it has the value zero, which is the default of an unassigned field of
    /// this type.
    /// </summary>
    public enum CommonConfigKeys
    {
        Nothing,
        DefaultUserDatabaseFile,
        DatabaseVersion,
        IsAskNewVersion,
        AskedTimeNewVersion
    }

    /// <summary>
    /// Inserting a member before the end shifts the number of every member after it.
    /// </summary>
    public enum KakeiboConfigKeys
    {
        Nothing,
        MonthsGraphSeries,
        AccountColumnDateWidth,
        AccountColumnCategoryWidth,
        AccountColumnContentWidth,
        AccountColumnIncomeWidth,
        AccountColumnExpenditureWidth,
        AccountColumnCreditWidth,
        AccountColumnMemoWidth,
        AccountColumnMemoVisible,
        IsShowPassword,
        AutoBackup,
        BackupTime,
        FormSize,
        IsFormMaximize ,
        CreditViewColumnDateWidth,
        CreditViewColumnCategoryWidth,
        CreditViewColumnContentWidth,
        CreditViewColumnExpenditureWidth,
        CreditViewColumnCreditWidth,
        CreditViewColumnMemoWidth,
        CreditViewColumnConfirmWidth,
    }
}
