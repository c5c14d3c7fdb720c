using System;

namespace Kakeibo_cs.Lib
{
	/// <summary>
	/// ログイン中の家計簿。ユーザーと、各画面が表示している日付を持つ。
	/// </summary>
	public class KakeiboAppli
	{
		UserData user;

		public event Action UserNameChanged;

		public UserData User { get { return user; } }

		/// <summary>
		/// 各画面が表示している日付。最初は今日。
		/// </summary>
		public DateTime Date { get; set; }

		/// <summary>
		/// The settings dialog sets these when it changed categories or cards. The shown page reads
		/// them in EnableSwitch, and PageController clears them with ClearReload afterwards.
		/// </summary>
		public bool NeedReloadCategory { get; internal set; }

		public bool NeedReloadCredit { get; internal set; }

		public KakeiboAppli()
		{
			Date = DateTime.Today;
		}

		/// <summary>
		/// Opens the user's database for the session (closing any other) and adds the columns that
		/// newer code writes; the user's own saves then go through the same connection.
		/// </summary>
		public void Login(UserData user)
		{
			this.user = user;
			UserDatabase.Connect(user.DatabaseFile);
			CurrentVersionDatabase.UpdateSchemaIf(UserDatabase.GetDatabase());
			user.UseSingletonDatabase = true;
		}

		public void Logout()
		{
			UserDatabase.Close();
			if(user != null)
				user.UseSingletonDatabase = false;
			user = null;
		}

		public void ClearReload()
		{
			NeedReloadCategory = false;
			NeedReloadCredit = false;
		}

		/// <summary>
		/// 全データを削除する。接続を閉じてからデータ置き場ごと消す。
		/// </summary>
		public void Delete()
		{
			UserDatabase.Close();
			CommonDatabase.Close();
			KakeiboPath.DeleteDirectories();
		}

		/// <summary>
		/// The caller saves the name with User.Update().
		/// </summary>
		public void SetUserName(string name)
		{
			user.Name = name;
			if(UserNameChanged != null)
				UserNameChanged();
		}
	}
}
