/*
 * Builds the SQLite schema and seed rows for a new per-user database, adds Memo columns to older
 * per-user databases, and builds the database shared by all users. Each method runs its SQL
 * batches through IDatabaseAccess.Execute in array order, and each table's CREATE comes before the
 * batch that fills it. Per-user seeds use INSERT OR IGNORE, so rerunning keeps existing rows with
 * the same Id, while the shared Settings and WordYomi rows use plain INSERT.
 */
using System;
using CommonLib;

namespace Kakeibo_cs.Lib
{
	/// <summary>
	/// データベースを新たに作るときのテーブルと初期行。
	/// データベースを新たに作りたいときはここを変更する。
	/// </summary>
	class CurrentVersionDatabase
	{
		/// <summary>
		/// UserDatabase.CreateIf calls this only when the file is missing; a per-user Settings
		/// table is created here too, separate from the shared one.
		/// </summary>
		public static void InitializeUser(IDatabaseAccess dba)
		{
			// Category ids have gaps and are the values that the CategoryId columns refer to; Sort
			// sets display order on its own, so id 13 with Sort 5 lists between id 10 (Sort 4) and
			// id 16 (Sort 6). Use is a 0/1 flag, and every seeded auto-input row starts with Use
			// 0.
			string[] sqls = {
@"CREATE TABLE IF NOT EXISTS User(
              Name TEXT,
              Password TEXT
            );",
@"CREATE TABLE IF NOT EXISTS AccountRow (
              Id INTEGER PRIMARY KEY,   -- 自動のAUTOINCREMENTを利用。Int64
              Date TEXT,        -- 20121231 or 201212
              CategoryId INT,
              Content TEXT,
              Income INT,       -- Int32
              Expenditure INT,
              CreditId INT,
              SuggestSearch TEXT,
              Memo TEXT
            );
            CREATE INDEX IF NOT EXISTS Date_INDEX ON AccountRow (Date);",
			// カテゴリ
			@"CREATE TABLE IF NOT EXISTS Category(
              Id INTEGER PRIMARY KEY,   --AUTOINCREMENT
              Name TEXT NOT NULL,       --必須
              Icon TEXT,
              InEx INT NOT NULL,
              Sort INT NOT NULL,        --必須
              Use INT NOT NULL,         --必須
              Memo TEXT
            );",
@"
            INSERT OR IGNORE INTO Category VALUES (1,'給与','Salarie',0,7,1,NULL);
            INSERT OR IGNORE INTO Category VALUES (2,'賞与','Bonus',0,13,0,NULL);
            INSERT OR IGNORE INTO Category VALUES (3,'雑収入','Coin',0,14,0,NULL);
            INSERT OR IGNORE INTO Category VALUES (5,'食費','Food',1,1,1,NULL);
            INSERT OR IGNORE INTO Category VALUES (6,'日用品','Daily',1,2,1,NULL);
            INSERT OR IGNORE INTO Category VALUES (7,'服飾','Clothes',1,3,1,NULL);
            INSERT OR IGNORE INTO Category VALUES (13,'交際娯楽','Social',1,5,1,NULL);
            INSERT OR IGNORE INTO Category VALUES (8,'医療保険','Hospital',1,8,0,NULL);
            INSERT OR IGNORE INTO Category VALUES (9,'住居','Home',1,9,0,NULL);
            INSERT OR IGNORE INTO Category VALUES (10,'水道光熱','Tap',1,4,1,NULL);
            INSERT OR IGNORE INTO Category VALUES (11,'教育','Education',1,10,0,NULL);
            INSERT OR IGNORE INTO Category VALUES (14,'交通通信費','Car',1,11,0,NULL);
            INSERT OR IGNORE INTO Category VALUES (15,'税金','Buil',1,12,0,NULL);
            INSERT OR IGNORE INTO Category VALUES (16,'雑費','Maple',1,6,1,NULL);
            ",
			// 引落口座
@"
            CREATE TABLE IF NOT EXISTS Credit(
              Id INTEGER PRIMARY KEY,   --AUTOINCREMENT
              Name TEXT NOT NULL,       --必須
              Icon TEXT,
              --CutOffDay INT NOT NULL,
              Sort INT NOT NULL,        --必須
              Use INT NOT NULL,         --必須
              Memo TEXT
            );",
@"INSERT OR IGNORE INTO Credit VALUES(1,'三菱UFJニコス',NULL,0,1,NULL);
            INSERT OR IGNORE INTO Credit VALUES(2,'JCB',NULL,1,1,NULL);
            INSERT OR IGNORE INTO Credit VALUES(3,'三井住友',NULL,2,1,NULL);
            INSERT OR IGNORE INTO Credit VALUES(4,'クレディセゾン',NULL,3,1,NULL);
            INSERT OR IGNORE INTO Credit VALUES(5,'楽天',NULL,4,1,NULL);
            INSERT OR IGNORE INTO Credit VALUES(6,'イオン',NULL,5,1,NULL);
            INSERT OR IGNORE INTO Credit VALUES(7,'ライフカード','CreditVisa',6,1,NULL);
            ",
			// Cnc
@"CREATE TABLE IF NOT EXISTS AccountCreditNotYetConfirm(
              Id INTEGER PRIMARY KEY
            );",
			// 自動記入
@"CREATE TABLE IF NOT EXISTS AccountAutoInput(
              Id INTEGER PRIMARY KEY,   --必須
              Day INT,                  --必須にしたいがUseがあるのでnull可
              CategoryId INT,
              Content TEXT,             --必須にしたいがUseがあるのでnull可
              Income INT,
              Expenditure INT,
              CreditId INT,
              Holiday INT NOT NULL,     --必須
              Use INT NOT NULL,
              NextInsert TEXT           --次に追加する予定日dateYmd
            );",
@"INSERT OR IGNORE INTO AccountAutoInput VALUES(1,25,10,'電気',NULL,NULL,NULL,2,0,00010101);
            INSERT OR IGNORE INTO AccountAutoInput VALUES(2,10,10,'水道',NULL,NULL,NULL,2,0,00010101);
            INSERT OR IGNORE INTO AccountAutoInput VALUES(3,10,10,'ガス',NULL,NULL,NULL,2,0,00010101);
            ",
			// よく使うものとかお気に入り
@"CREATE TABLE IF NOT EXISTS AccountFavorite (
              Id INTEGER PRIMARY KEY,   -- 自動のAUTOINCREMENTを利用。Int64
              Day INT,          --
              CategoryId INT,
              Content TEXT,
              Income INT,       -- Int32
              Expenditure INT,
              CreditId INT,
              Sort INT NOT NULL,
              Use INT NOT NULL
            );",
@"INSERT OR IGNORE INTO AccountFavorite VALUES(1,NULL,5,'イオン',NULL,NULL,NULL,0,1);
            INSERT OR IGNORE INTO AccountFavorite VALUES(2,NULL,6,'マツモトキヨシ',NULL,NULL,NULL,1,1);
            INSERT OR IGNORE INTO AccountFavorite VALUES(3,NULL,16,'セブンイレブン',NULL,NULL,NULL,2,1);
            INSERT OR IGNORE INTO AccountFavorite VALUES(4,NULL,5,'マクドナルド',NULL,NULL,NULL,3,1);
            ",
			// 日々記
@"CREATE TABLE IF NOT EXISTS Diary(
              Date TEXT PRIMARY KEY,
              Content TEXT
            );",
			@"CREATE TABLE IF NOT EXISTS Settings(
              Key TEXT PRIMARY KEY,
              Value TEXT
            );
            " };
			// Statements run one batch at a time; an exception from Execute ends the loop, so the
			// later batches are not run.
			foreach(var sql in sqls)
				dba.Execute(sql);
		}
		/// <summary>
		/// Each column is added only when ColumnExists reports it missing, so repeated calls change
		/// nothing. On a database built by InitializeUser, AccountRow already has Memo, so only
		/// AccountAutoInput and AccountFavorite gain one.
		/// </summary>
		public static void UpdateSchemaIf(IDatabaseAccess dba)
		{
			// Memoの追加
			if(!dba.ColumnExists("AccountRow", "Memo"))
			{
				string sql = @"ALTER TABLE AccountRow ADD COLUMN Memo text";
				dba.Execute(sql);
			}
			if(!dba.ColumnExists("AccountAutoInput", "Memo"))
			{
				string sql = @"ALTER TABLE AccountAutoInput ADD COLUMN Memo text";
				dba.Execute(sql);
			}
			if(!dba.ColumnExists("AccountFavorite", "Memo"))
			{
				string sql = @"ALTER TABLE AccountFavorite ADD COLUMN Memo text";
				dba.Execute(sql);
			}
		}
		/// <summary>
		/// ver is written to Settings through GetCurrentVersion, which replaces any earlier value.
		/// The other inserts hit primary keys, so a second run on the same file fails at them.
		/// </summary>
		public static void InitializeCommon(IDatabaseAccess dba, string ver)
		{
			// Apart from the version statement, these strings have the same text as
			// KakeiboCommonDatabaseSql's constants.
			string[] sqls = {
		@"CREATE TABLE IF NOT EXISTS Settings(
              Key TEXT PRIMARY KEY,
              Value TEXT
            );",
		@"INSERT INTO Settings VALUES('DefaultUserDatabaseFile', ''); -- 既定のユーザー
            ",
			KakeiboCommonDatabaseSql.GetCurrentVersion(ver),
		// 単語の読み
			@"CREATE TABLE IF NOT EXISTS WordYomi(
              Word TEXT PRIMARY KEY,
              Yomi TEXT
            );
            ",
		@"INSERT INTO WordYomi VALUES('薬王堂', 'やくおうどう');
            INSERT INTO WordYomi VALUES('幸楽苑', 'こうらくえん');
            INSERT INTO WordYomi VALUES('大戸屋', 'おおとや');
            INSERT INTO WordYomi VALUES('牛角', 'ぎゅうかく');
            ",
			};
			foreach(var sql in sqls)
			{
				// Any failure is rethrown as a new Exception whose message ends with the failing
				// SQL, and the remaining batches are skipped.
				try
				{
					dba.Execute(sql);
				}
				catch
				{
					string msg = "テーブル作成と初期行処理中にエラー。"+sql;
					throw new Exception(msg);
				}
			}
		}
	}

}
