/*
 * Loads, creates and updates user account files, where each user is one SQLite database in the
 * data directory. A user's password is kept only as a salted SHA-1 hash; a null hash means the
 * user has no password. Users scans the data directory and builds user objects from the files, and
 * DefaultUser keeps the chosen default user in the common configuration as a bare file name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Kakeibo_cs.Lib
{
	public class UserData : UserDataCore
	{
		/// <summary>
		/// Constructors store null rather than a hash for an empty password, so this is false
		/// exactly when the account has no password.
		/// </summary>
		internal bool IsHavePassword
		{
			get { return (this.cryptedPassword != null && 0 < this.cryptedPassword.Length); }
		}

		internal string Name;
		private string cryptedPassword;
		private KakeiboConfig configShowPassword;
		/// <summary>
		/// The salt is appended to the password before hashing, so changing it makes every stored
		/// hash stop matching.
		/// </summary>
		private readonly string salt = "SALT_PLACEHOLDER";

		public UserData(string databaseFile, string name, string password) :
			base(databaseFile)
		{
			this.Name = name;
			this.cryptedPassword = null;
			if (password != null && 0 < password.Length)
				this.cryptedPassword = hash(password);
		}

		/// <summary>
		/// Reads the first User row; Rows[0] throws if the table is empty, and the "as string" cast
		/// turns a database null into "no password".
		/// </summary>
		public UserData(string databaseFile) :
			base(databaseFile)
		{
			using(KakeiboDatabase db = new KakeiboDatabase(databaseFile))
			{
				CommonLib.IDatabaseAccess da = db.GetDbAccess();

				string sql = "SELECT Name,Password From User LIMIT 1;";
				DataTable table = da.Select(sql);
				DataRow row = table.Rows[0];
				this.Name = (string)row["Name"];
				this.cryptedPassword = row["Password"] as string;
			}
		}

		public UserData(string databaseFile, UserData data) :
			base(databaseFile)
		{
			this.Name = data.Name;
			this.cryptedPassword = data.cryptedPassword;
		}

		/// <summary>
		/// Each get or set opens the database again; a missing key reads as false, and the value is
		/// stored as the text "1" or "0".
		/// </summary>
		internal bool IsShowPassword
		{
			get
			{
				using (KakeiboDatabase db = new KakeiboDatabase(base.databaseFile))
				{
					configShowPassword = new KakeiboConfig(
						KakeiboConfigKeys.IsShowPassword, db.GetDbAccess());
					if (!configShowPassword.Exists)
						return false;
					else
						return (configShowPassword.Value == "1");
				}
			}
			set
			{
				using (KakeiboDatabase db = new KakeiboDatabase(base.databaseFile))
				{
					configShowPassword = new KakeiboConfig(
						KakeiboConfigKeys.IsShowPassword, db.GetDbAccess());
                    configShowPassword.Value = value ? "1" : "0";
				}
			}
		}

		/// <summary>
		/// When true, Update writes through the shared UserDatabase connection instead of opening
		/// its own.
		/// </summary>
		internal bool UseSingletonDatabase;

		internal bool Auth(string password)
		{
			// With no stored hash, any input, null included, is accepted.
			if (this.cryptedPassword == null)
				return true;
			else
			{
				if (hash(password) == this.cryptedPassword)
					return true;
				else
					return false;
			}
		}

		internal static UserData Create(string username, string password)
		{
			// The new file is user1.db, user2.db and so on, whichever is the first unused name.
			string dbf = getDatabaseFile(KakeiboPath.DataDirectory + "user");
			UserDatabase.CreateIf(dbf);
			UserData user = new UserData(dbf, username, password);
			user.Insert();
			return user;
		}
		/// <summary>
		/// Example: with user1.db and user2.db present, this returns user3.db; if all 100 names
		/// exist it throws.
		/// </summary>
		private static string getDatabaseFile(string basePath)
		{
			for (int i = 1; i <= 100; i++)
			{
				string file = basePath + i + ".db";
				if (!System.IO.File.Exists(file))
					return file;
			}
			throw new Exception("ファイル名決定エラー");
		}

		internal void Insert()
		{
			using (KakeiboDatabase db = new KakeiboDatabase(base.databaseFile))
			{
				CommonLib.IDatabaseAccess dbAccess = db.GetDbAccess();

				string sql = "INSERT INTO User VALUES(@Name,@Pass);";
				Dictionary<string, object> data = new Dictionary<string, object>();
				data["@Name"] = this.Name;
				data["@Pass"] = this.cryptedPassword;
				dbAccess.Execute(sql, data);
			}
		}

		/// <summary>
		/// The UPDATE has no WHERE clause, so it rewrites every row in the User table.
		/// </summary>
		internal void Update()
		{
			KakeiboDatabase db = null;
			try
			{
				CommonLib.IDatabaseAccess dbAccess = null;
				if (!this.UseSingletonDatabase)
				{
					db = new KakeiboDatabase(base.databaseFile);
					dbAccess = db.GetDbAccess();
				}
				else
				{
					dbAccess = UserDatabase.GetDatabase();
				}

				Dictionary<string, object> data = new Dictionary<string, object>();
				string sql = "UPDATE User SET Name=@Name, Password=@Pass";
				data["@Name"] = this.Name;
				data["@Pass"] = this.cryptedPassword;
				dbAccess.Execute(sql, data);
			}
			finally
			{
				// Only a database opened here is disposed; the shared connection stays open.
				if(db != null)
					db.Dispose();
			}
		}

		/// <summary>
		/// The change stays in memory until Update writes it; a null or empty password clears the
		/// hash.
		/// </summary>
		internal void NewPassword(string password)
		{
			if (password == null || password.Length == 0)
			{
				this.cryptedPassword = null;
				return;
			}
			this.cryptedPassword = hash(password);
		}

		private string hash(string password)
		{
			return CommonLib.Crypt.Sha1(password + salt);
		}
	}

	public class CrushUserData : UserDataCore
	{
		public CrushUserData(string databaseFile)
			: base(databaseFile)
		{
		}
	}

	class Users
	{
		/// <summary>
		/// Holds both readable users and CrushUserData entries, depending on what
		/// CreateUserDataFromFile returns for each file.
		/// </summary>
		internal List<UserDataCore> List;

		internal Users()
		{
			get();
		}

		private void get()
		{
			this.List = new List<UserDataCore>();
			string[] userFiles = System.IO.Directory.GetFiles(KakeiboPath.DataDirectory);
			foreach (string file in userFiles)
			{
				// The common settings database shares the directory, so it and any non-.db files
				// are skipped.
				if (file == KakeiboPath.CommonDatabaseFile)
					continue;
				if (System.IO.Path.GetExtension(file) != ".db")
					continue;
				this.List.Add(UserDataCore.CreateUserDataFromFile(file));
			}
		}

		internal void Execute(string sql)
		{
			// OfType skips CrushUserData entries, and the shared connection is closed after each
			// user even when the SQL throws.
			foreach (UserData user in this.List.OfType<UserData>())
			{
				UserDatabase.Connect(user.DatabaseFile);
				try
				{
					CommonLib.IDatabaseAccess da = UserDatabase.GetDatabase();
					da.Execute(sql);
				}
				finally
				{
					UserDatabase.Close();
				}
			}
		}

		/// <summary>
		/// Moves CrushUserData files of at most 10240 bytes into the crush directory; if x.db
		/// already exists there it tries x.db.1, then x.db.2 and so on.
		/// </summary>
		internal void DeleteCrushLittle()
		{
			for (int i = 0; i < this.List.Count; i++)
			{
				UserDataCore user = this.List[i];
				if (user is CrushUserData)
				{
					System.IO.FileInfo file = new System.IO.FileInfo(user.DatabaseFile);
					if (file.Length <= 10 * 1024)
					{
						string moveTo = KakeiboPath.CrushDirectory + System.IO.Path.GetFileName(user.DatabaseFile);
						string newFileName = moveTo;
						int n = 1;
						while (n < 100)
						{
							if (!System.IO.File.Exists(newFileName))
								break;
							newFileName = moveTo + "." + n;
							n++;
						}
						System.IO.File.Move(user.DatabaseFile, newFileName);
						this.List.RemoveAt(i);
						// RemoveAt shifts later items down, so the index is stepped back to avoid
						// skipping the next one.
						i--;
					}
				}
			}
		}
	}

	/// <summary>
	/// Only the file name is stored, so GetUser joins it to the data directory and returns null
	/// when the setting is empty or the file is gone.
	/// </summary>
	class DefaultUser
	{
		private CommonConfig config;

		public DefaultUser()
		{
			this.config = new CommonConfig(CommonConfigKeys.DefaultUserDatabaseFile);
		}

		public UserDataCore GetUser()
		{
			string fileName = this.config.Value;
			if (fileName == null || fileName.Length == 0)
				return null;
			else
			{
				string fullName = KakeiboPath.DataDirectory + fileName;
				if (!System.IO.File.Exists(fullName))
					return null;
				return UserDataCore.CreateUserDataFromFile(fullName);
			}
		}

		public bool IsDefaultUser(UserData user)
		{
			UserDataCore defaultUser = GetUser();
			if (defaultUser == null)
				return false;
			// Paths are compared as plain strings, so both must be built the same way to match.
			return (defaultUser.DatabaseFile == user.DatabaseFile);
		}

		public void Update(UserData user)
		{
			// Passing null clears the default user.
			this.config.Value = (user == null) ? null : System.IO.Path.GetFileName(user.DatabaseFile);
		}
	}
}
