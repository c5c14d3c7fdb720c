/*
 * Holds the SQL scripts that create the tables of the user database and fill some of them with
 * default rows. Each table script uses CREATE TABLE IF NOT EXISTS, and each seed row uses INSERT
 * OR IGNORE with a fixed Id, so running the scripts again against an existing database keeps the
 * tables and rows already there. A Rows script has to run after the script for its own table.
 * Several constants hold more than one semicolon-separated statement.
 */
namespace Kakeibo_cs.Lib
{
    /// <summary>
    /// Userデータベースに使用されるSQLn変数をまとめたクラス。
    /// </summary>
    internal static class KakeiboUserDatabaseSql
    {
        /// <summary>
        /// The table has no primary key and no constraints, so the schema itself does not stop two
        /// rows from having the same Name.
        /// </summary>
        internal const string TableUser = "CREATE TABLE IF NOT EXISTS User(\r\n" +
                "              Name TEXT,\r\n" +
                "              Password TEXT\r\n" +
                "            );";

        /// <summary>
        /// In SQLite, Id INTEGER PRIMARY KEY is an alias of the rowid, so inserting NULL for it
        /// assigns the next free id. Date_INDEX serves lookups and ordering by Date, and
        /// fixed-width digit strings sort by date when compared as text.
        /// </summary>
        internal const string sqlTableAccountRow = "CREATE TABLE IF NOT EXISTS AccountRow (\r\n" +
          "              Id INTEGER PRIMARY KEY,   -- 自動のAUTOINCREMENTを利用。Int64\r\n" +
          "              Date TEXT,        -- 20121231 or 201212\r\n" +
          "              CategoryId INT,\r\n" +
          "              Content TEXT,\r\n" +
          "              Income INT,       -- Int32\r\n" +
          "              Expenditure INT,\r\n" +
          "              CreditId INT,\r\n" +
          "              SuggestSearch TEXT,\r\n" +
          "              Memo TEXT\r\n" +
          "            );\r\n" +
          "            CREATE INDEX IF NOT EXISTS Date_INDEX ON AccountRow (Date);";
        /// <summary>
        /// In the seed rows, InEx is 0 for 給与, 賞与 and 雑収入 and 1 for the others. Sort sets the
        /// display position, and it does not follow Id.
        /// </summary>
        internal const string TableCategory = "CREATE TABLE IF NOT EXISTS Category(\r\n" +
                "              Id INTEGER PRIMARY KEY,   --AUTOINCREMENT\r\n" +
                "              Name TEXT NOT NULL,       --必須\r\n" +
                "              Icon TEXT,\r\n" +
                "              InEx INT NOT NULL,\r\n" +
                "              Sort INT NOT NULL,        --必須\r\n" +
                "              Use INT NOT NULL,         --必須\r\n" +
                "              Memo TEXT\r\n" +
                "            );";
        /// <summary>
        /// The VALUES lists have no column names, so they map by position to Id, Name, Icon, InEx,
        /// Sort, Use, Memo, and any change to the column order of Category must be made here too.
        /// Ids 4 and 12 are not used. For example, Id 13 has Sort 5, which places it between Id 10
        /// (Sort 4) and Id 16 (Sort 6). When this script runs again, INSERT OR IGNORE skips each Id
        /// that already exists, so edits to seeded rows are kept.
        /// </summary>
        internal const string RowsCategory = "\r\n" +
                "            INSERT OR IGNORE INTO Category VALUES (1,'給与','Salarie',0,7,1,NULL);\r\n" +
                "            INSERT OR IGNORE INTO Category VALUES (2,'賞与','Bonus',0,13,0,NULL);\r\n" +
                "            INSERT OR IGNORE INTO Category VALUES (3,'雑収入','Coin',0,14,0,NULL);\r\n" +
                "            INSERT OR IGNORE INTO Category VALUES (5,'食費','Food',1,1,1,NULL);\r\n" +
                "            INSERT OR IGNORE INTO Category VALUES (6,'日用品','Daily',1,2,1,NULL);\r\n" +
                "            INSERT OR IGNORE INTO Category VALUES (7,'服飾','Clothes',1,3,1,NULL);\r\n" +
                "            INSERT OR IGNORE INTO Category VALUES (13,'交際娯楽','Social',1,5,1,NULL);\r\n" +
                "            INSERT OR IGNORE INTO Category VALUES (8,'医療保険','Hospital',1,8,0,NULL);\r\n" +
                "            INSERT OR IGNORE INTO Category VALUES (9,'住居','Home',1,9,0,NULL);\r\n" +
                "            INSERT OR IGNORE INTO Category VALUES (10,'水道光熱','Tap',1,4,1,NULL);\r\n" +
                "            INSERT OR IGNORE INTO Category VALUES (11,'教育','Education',1,10,0,NULL);\r\n" +
                "            INSERT OR IGNORE INTO Category VALUES (14,'交通通信費','Car',1,11,0,NULL);\r\n" +
                "            INSERT OR IGNORE INTO Category VALUES (15,'税金','Buil',1,12,0,NULL);\r\n" +
                "            INSERT OR IGNORE INTO Category VALUES (16,'雑費','Maple',1,6,1,NULL);\r\n" +
                "            ";
        /// <summary>
        /// The CutOffDay line is an SQL line comment that ends at its \r\n, so the later columns
        /// are still parsed. That leaves six columns, which matches the six values in each
        /// RowsCredit insert.
        /// </summary>
        internal const string TableCredit = "\r\n" +
                "            CREATE TABLE IF NOT EXISTS Credit(\r\n" +
                "              Id INTEGER PRIMARY KEY,   --AUTOINCREMENT\r\n" +
                "              Name TEXT NOT NULL,       --必須\r\n" +
                "              Icon TEXT,\r\n" +
                "              --CutOffDay INT NOT NULL,\r\n" +
                "              Sort INT NOT NULL,        --必須\r\n" +
                "              Use INT NOT NULL,         --必須\r\n" +
                "              Memo TEXT\r\n" +
                "            );";
        /// <summary>
        /// Sort runs from 0 to 6 in Id order, Use is 1 for every row, and only Id 7 has an Icon.
        /// </summary>
        internal const string RowsCredit = "INSERT OR IGNORE INTO Credit VALUES(1,'三菱UFJニコス',NULL,0,1,NULL);\r\n" +
                "            INSERT OR IGNORE INTO Credit VALUES(2,'JCB',NULL,1,1,NULL);\r\n" +
                "            INSERT OR IGNORE INTO Credit VALUES(3,'三井住友',NULL,2,1,NULL);\r\n" +
                "            INSERT OR IGNORE INTO Credit VALUES(4,'クレディセゾン',NULL,3,1,NULL);\r\n" +
                "            INSERT OR IGNORE INTO Credit VALUES(5,'楽天',NULL,4,1,NULL);\r\n" +
                "            INSERT OR IGNORE INTO Credit VALUES(6,'イオン',NULL,5,1,NULL);\r\n" +
                "            INSERT OR IGNORE INTO Credit VALUES(7,'ライフカード','CreditVisa',6,1,NULL);\r\n" +
                "            ";
        /// <summary>
        /// The table has only an Id column, so a row records nothing except that an Id is present.
        /// </summary>
        internal const string TableCreditNotYetConfirm = "CREATE TABLE IF NOT EXISTS AccountCreditNotYetConfirm(\r\n" +
                "              Id INTEGER PRIMARY KEY\r\n" +
                "            );"
;
        /// <summary>
        /// Holiday and Use are NOT NULL, so any insert must supply both.
        /// </summary>
        internal const string TableAutoInput = "CREATE TABLE IF NOT EXISTS AccountAutoInput(\r\n" +
                "              Id INTEGER PRIMARY KEY,   --必須\r\n" +
                "              Day INT,                  --必須にしたいがUseがあるのでnull可\r\n" +
                "              CategoryId INT,\r\n" +
                "              Content TEXT,             --必須にしたいがUseがあるのでnull可\r\n" +
                "              Income INT,\r\n" +
                "              Expenditure INT,\r\n" +
                "              CreditId INT,\r\n" +
                "              Holiday INT NOT NULL,     --必須\r\n" +
                "              Use INT NOT NULL,\r\n" +
                "              NextInsert TEXT           --次に追加する予定日dateYmd\r\n" +
                "            );";
        /// <summary>
        /// By position, these rows have Day 25 or 10, CategoryId 10 (the seeded 水道光熱 category), no
        /// income, expenditure or credit, Holiday 2 and Use 0. Use is 0 for all three rows.
        /// </summary>
        internal const string RowsAutoInput = "INSERT OR IGNORE INTO AccountAutoInput VALUES(1,25,10,'電気',NULL,NULL,NULL,2,0,00010101);\r\n" +
                "            INSERT OR IGNORE INTO AccountAutoInput VALUES(2,10,10,'水道',NULL,NULL,NULL,2,0,00010101);\r\n" +
                "            INSERT OR IGNORE INTO AccountAutoInput VALUES(3,10,10,'ガス',NULL,NULL,NULL,2,0,00010101);\r\n" +
                "            ";
        /// <summary>
        /// Day takes the place of the full Date found in AccountRow. Sort and Use are NOT NULL.
        /// </summary>
        internal const string TableFavorite = "CREATE TABLE IF NOT EXISTS AccountFavorite (\r\n" +
                "              Id INTEGER PRIMARY KEY,   -- 自動のAUTOINCREMENTを利用。Int64\r\n" +
                "              Day INT,          --\r\n" +
                "              CategoryId INT,\r\n" +
                "              Content TEXT,\r\n" +
                "              Income INT,       -- Int32\r\n" +
                "              Expenditure INT,\r\n" +
                "              CreditId INT,\r\n" +
                "              Sort INT NOT NULL,\r\n" +
                "              Use INT NOT NULL\r\n" +
                "            );";
        /// <summary>
        /// CategoryId values 5, 6 and 16 match seeded Category Ids, but no foreign key enforces
        /// this. Sort runs from 0 to 3 and Use is 1 for every row.
        /// </summary>
        internal const string RowsFavorite = "INSERT OR IGNORE INTO AccountFavorite VALUES(1,NULL,5,'イオン',NULL,NULL,NULL,0,1);\r\n" +
                "            INSERT OR IGNORE INTO AccountFavorite VALUES(2,NULL,6,'マツモトキヨシ',NULL,NULL,NULL,1,1);\r\n" +
                "            INSERT OR IGNORE INTO AccountFavorite VALUES(3,NULL,16,'セブンイレブン',NULL,NULL,NULL,2,1);\r\n" +
                "            INSERT OR IGNORE INTO AccountFavorite VALUES(4,NULL,5,'マクドナルド',NULL,NULL,NULL,3,1);\r\n" +
                "            ";
        /// <summary>
        /// Date is the primary key, so there is at most one Diary row per date, and a plain INSERT
        /// for a date that already exists fails.
        /// </summary>
        internal const string TableDiary = "CREATE TABLE IF NOT EXISTS Diary(\r\n" +
                "              Date TEXT PRIMARY KEY,\r\n" +
                "              Content TEXT\r\n" +
                "            );";
        /// <summary>
        /// A key-value table in which each Key can appear only once.
        /// </summary>
        internal const string TableSettings = "CREATE TABLE IF NOT EXISTS Settings(\r\n" +
                "              Key TEXT PRIMARY KEY,\r\n" +
                "              Value TEXT\r\n" +
                "            );\r\n" +
                "            ";

    }
}
