/*
 * A config entry identified by a KakeiboConfigKeys value, using the enum name as its key string.
 * It reads and writes through the database given to the constructor. If none was given, it uses
 * UserDatabase.GetDatabase(), looked up again on each access.
 */
namespace Kakeibo_cs.Lib
{
    public class KakeiboConfig : KakeiboConfigBase
    {
        KakeiboConfigKeys key;

        private CommonLib.IDatabaseAccess _db;
        CommonLib.IDatabaseAccess db
        {
            get
            {
                if (_db != null)
                {
                    return (_db);
                }
                else
                {
                    return (UserDatabase.GetDatabase());
                }
            }
        }

        public KakeiboConfig(KakeiboConfigKeys key)
        {
            this.key = key;
        }
        public KakeiboConfig(KakeiboConfigKeys key, CommonLib.IDatabaseAccess db)
        {
            this.key = key;
            _db = db;
        }

        protected override CommonLib.IDatabaseAccess getDatabase()
        {
            return (db);
        }

        protected override string keyString()
        {
            return (key.ToString());
        }
    }
}
