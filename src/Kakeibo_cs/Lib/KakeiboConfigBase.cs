/*
 * Reads and writes one key in a `Settings` key/value table. Subclasses choose the database and the
 * key text. `Value` queries the table on every get, and each read or write records in `exists`
 * whether the row is there. A set uses that flag to pick UPDATE or INSERT. `CommonConfig` binds a
 * `CommonConfigKeys` member to the common database, and `CommonConfigs` wraps two such settings,
 * creating a new instance on every access.
 */
using System;
using System.Collections.Generic;
using CommonLib;
using System.Data;

namespace Kakeibo_cs.Lib
{
    /**
	 * Settings テーブルにある設定情報の基底
	 */
    public abstract class KakeiboConfigBase
    {
        /// <summary>
        /// Null until the first read or write; after that, `Exists` answers from this field without
        /// querying.
        /// </summary>
        private bool? exists;

        protected abstract IDatabaseAccess getDatabase();

        protected abstract string keyString();

        public string Value
        {
            get { return getValue(); }
            set { setValue(value); }
        }

        /** 設定が登録されているか */
        public bool Exists
        {
            get
            {
                // Only the first call queries, because `getValue` sets the field either way.
                if (!exists.HasValue) getValue();
                return exists.Value;
            }
        }

        private string getValue()
        {
            IDatabaseAccess db = getDatabase();
            // Doubling each single quote keeps the key inside the SQL string literal, so a key O'x
            // becomes 'O''x'.
            string sql = "SELECT Value FROM Settings WHERE Key = '" + keyString().Replace("'", "''") + "'";
            DataTable dt = db.Select(sql);
            if (dt.Rows.Count > 0)
            {
                exists = true;
                // A NULL value reads as null, not "".
                return dt.Rows[0][0] as string;
            }
            exists = false;
            // A missing key reads as "", the same as an empty stored value; only `Exists` tells
            // them apart.
            return "";
        }

        private void setValue(string value)
        {
            IDatabaseAccess db = getDatabase();
            Dictionary<string, object> p = new Dictionary<string, object>();
            string sql;
            // The first set on a new instance runs a read to learn which statement to use.
            if (Exists)
            {
                sql = "UPDATE Settings SET Value = @Value WHERE Key = @Key";
            }
            else
            {
                sql = "INSERT INTO Settings (Key,Value) VALUES(@Key,@Value)";
            }
            p["@Key"] = keyString();
            p["@Value"] = value;
            db.Execute(sql, p);
            // Later sets on this instance then use UPDATE.
            exists = true;
        }
    }

    /**
	 * Common.db のSettingsにある設定情報を抽象化
	 */
    public class CommonConfig : KakeiboConfigBase
    {
        private CommonConfigKeys key;

        public CommonConfig(CommonConfigKeys key)
        {
            this.key = key;
        }

        protected override IDatabaseAccess getDatabase()
        {
            return CommonDatabase.GetDatabase();
        }

        protected override string keyString()
        {
            // The enum member's name is the stored key, so renaming a member orphans its saved
            // value.
            return key.ToString();
        }
    }

    public static class CommonConfigs
    {

        /** 起動時に新バージョンが無いか聞く機能 */
        public static bool IsAskNewVersion
        {
            get
            {
                CommonConfig c = new CommonConfig(CommonConfigKeys.IsAskNewVersion);
                // An unset key reads as "", so asking is on by default; each use of `c.Value` runs
                // its own query.
                return c.Value == "1" || c.Value == "";
            }

            set
            {
                CommonConfig c = new CommonConfig(CommonConfigKeys.IsAskNewVersion);
                c.Value = value ? "1" : "0";
            }
        }

        /** 新バージョンが有ったかを訪ねた時間 */
        public static DateTime? AskedTimeNewVersion
        {
            get
            {
                CommonConfig c = new CommonConfig(CommonConfigKeys.AskedTimeNewVersion);
                // Anything other than a valid yyyyMMddHHmmss string, including "", reads as null.
                if (DateParse.IsYmdhms(c.Value)) return DateParse.Ymdhms(c.Value);
                return null;
            }

            set
            {
                string save = "";
                // Null is saved as "", which the getter reads back as null.
                if (value != null) save = value.Value.ToString("yyyyMMddHHmmss");
                CommonConfig c = new CommonConfig(CommonConfigKeys.AskedTimeNewVersion);
                c.Value = save;
            }
        }
    }
}
