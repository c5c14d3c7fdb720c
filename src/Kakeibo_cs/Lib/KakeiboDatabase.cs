/*
 * Opens SQLite database files and keeps the two the application uses: a per-user file held by
 * UserDatabase, which can be swapped, and a shared file held by CommonDatabase, which connects
 * once. Both keep a static KakeiboDatabase, so Connect must come before GetDatabase or
 * DatabaseFile, which dereference it. KakeiboPath builds the folder layout under the roaming
 * application-data folder and creates the base folder whenever it is asked for.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using CommonLib;
using System.IO;

namespace Kakeibo_cs.Lib
{
	/// <summary>
	/// データベースファイル1つへの接続。
	/// </summary>
	public class KakeiboDatabase : IDisposable
	{
		AccessSQLite dba;
		string databaseFile;

		public string DatabaseFile { get { return databaseFile; } }

		/// <summary>
		/// The connection is opened at construction, so GetDbAccess hands out a live connection
		/// until Close, then null; a later Close or Dispose does nothing.
		/// </summary>
		public KakeiboDatabase(string databaseFile)
		{
			this.databaseFile = databaseFile;
			dba = new AccessSQLite(databaseFile);
			dba.Open();
		}

		public void Dispose()
		{
			Close();
		}

		public IDatabaseAccess GetDbAccess()
		{
			return dba;
		}

		public void Close()
		{
			if(dba == null)
				return;
			dba.Dispose();
			dba = null;
		}
	}

	/// <summary>
	/// ユーザーごとのデータベース。
	/// </summary>
	public static class UserDatabase
	{
		static KakeiboDatabase db;

		public static string DatabaseFile { get { return db.DatabaseFile; } }

		public static void Connect(string databaseFile)
		{
			if(db != null)
				db.Close();
			db = new KakeiboDatabase(databaseFile);
		}

		public static IDatabaseAccess GetDatabase()
		{
			return db.GetDbAccess();
		}

		public static void Close()
		{
			if(db == null)
				return;
			db.Close();
			db = null;
		}

		/// <summary>
		/// Connect closes any user database already open, and the final Close leaves none
		/// connected, so a caller must reconnect afterward.
		/// </summary>
		public static void CreateIf(string databaseFile)
		{
			if(!File.Exists(databaseFile))
			{
				// ファイルがないので作成
				Connect(databaseFile);
				CurrentVersionDatabase.InitializeUser(GetDatabase());
				Close();
			}
		}
	}

	/// <summary>
	/// 各ユーザー共通のデータベース。
	/// </summary>
	public static class CommonDatabase
	{
		static KakeiboDatabase db;

		public static string DatabaseFile { get { return db.DatabaseFile; } }

		/// <summary>
		/// Throws when already connected, which is why ConnectAndCheck closes before reconnecting.
		/// </summary>
		public static void Connect()
		{
			var file = KakeiboPath.CommonDatabaseFile;
			if(db != null)
				throw new Exception("CommonDatabase再接続しないで。");
			db = new KakeiboDatabase(file);
		}

		public static IDatabaseAccess GetDatabase()
		{
			return db.GetDbAccess();
		}

		/// <summary>
		/// Any table at all counts.
		/// </summary>
		public static bool ExistsTables()
		{
			var dba = GetDatabase();
			string sql = "SELECT * FROM sqlite_master WHERE type='table'";
			DataTable table = dba.Select(sql);
			return table.Rows.Count > 0;
		}

		/// <summary>
		/// If reading the table list throws, the connection is closed so the file can be deleted,
		/// and a new empty file is opened, whose check returns false. A failure inside Connect
		/// itself is not caught.
		/// </summary>
		public static bool ConnectAndCheck()
		{
			Connect();
			try
			{
				return ExistsTables();
			}
			catch
			{}
			// 読めないファイルは作り直す
			string file = db.DatabaseFile;
			Close();
			File.Delete(file);
			Connect();
			return ExistsTables();
		}

		public static void Close()
		{
			if(db == null)
				return;
			db.Close();
			db = null;
		}
	}

	static class KakeiboCommonDatabaseSql
	{
		internal const string TableSettings = @"CREATE TABLE IF NOT EXISTS Settings(
              Key TEXT PRIMARY KEY,
              Value TEXT
            );";
		internal const string RowsSettings = @"INSERT INTO Settings VALUES('DefaultUserDatabaseFile', ''); -- 既定のユーザー
            ";
		internal const string TableWordYomi = @"CREATE TABLE IF NOT EXISTS WordYomi(
              Word TEXT PRIMARY KEY,
              Yomi TEXT
            );
            ";
		internal const string RowsWordYomi = @"INSERT INTO WordYomi VALUES('薬王堂', 'やくおうどう');
            INSERT INTO WordYomi VALUES('幸楽苑', 'こうらくえん');
            INSERT INTO WordYomi VALUES('大戸屋', 'おおとや');
            INSERT INTO WordYomi VALUES('牛角', 'ぎゅうかく');
            ";

		internal static string GetCurrentVersion(string ver)
		{
			// Single quotes in ver are doubled for SQL: 0.1 gives VALUES('<key>', '0.1'), a'b
			// becomes 'a''b', and null becomes an empty string.
			return "INSERT OR REPLACE INTO Settings VALUES('" + CommonConfigKeys.DatabaseVersion + "', '" + (ver ?? "").Replace("'", "''") + "');";
		}
	}

	static class KakeiboPath
	{
		internal static string DataDirectory
		{
			get { return Path.Combine(getKakeiboAppliDataPath(), "Data") + Path.DirectorySeparatorChar; }
		}
		internal static string CommonDatabaseFile
		{
			get { return Path.Combine(getKakeiboAppliDataPath(), "Data", "Common.db"); }
		}
		internal static string BackupDirectory
		{
			get { return Path.Combine(getKakeiboAppliDataPath(), "Backup") + Path.DirectorySeparatorChar; }
		}
		internal static string CrushDirectory
		{
			get { return Path.Combine(getKakeiboAppliDataPath(), "Crush") + Path.DirectorySeparatorChar; }
		}

		/// <summary>
		/// Filled by the getters when the class initializes, so the first use of KakeiboPath
		/// already touches the file system.
		/// </summary>
		static string[] directries = { DataDirectory, BackupDirectory, CrushDirectory };

		internal static void CreateDirectories()
		{
			foreach(var dir in directries)
			{
				if(!Directory.Exists(dir))
					Directory.CreateDirectory(dir);
			}
		}

		internal static void DeleteDirectories()
		{
			var path = getKakeiboAppliDataPath();
			// Removes the whole application folder, with Data, Backup and Crush and everything in
			// them.
			Directory.Delete(path, true);
		}

		static string getKakeiboAppliDataPath()
		{
			var path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			// A roaming path under Program Files is replaced by a fixed folder under the drive
			// root; if that is missing, a message box is shown and an exception is thrown.
			if(path.Contains("Program Files"))
			{
				path = Path.GetPathRoot(path) + "Documents and Settings\\a\\Application Data";
				if(!Directory.Exists(path))
				{
					MessageBox.Show("データファイルの場所が決定できません。", "エラー", MessageBoxButtons.OK);
					throw new Exception("データ置き場を決定できません。");
				}
			}
			path = Path.Combine(path, "Watashinokakeibo");
			if(!Directory.Exists(path))
				Directory.CreateDirectory(path);
			return path;
		}
	}
}
