/*
 * Holds the shared base for the database tests, plus the tests of the ledger store. LoggedInTest
 * closes the common database, creates it if needed and logs a new user in before each test, then
 * logs out after it. Tests write rows through Write, which fills the first blank row of an
 * AccountMonth and stores it with UpdateRow. Results are read back through fresh objects, so each
 * check goes through storage. The rest covers users, renaming, reading suggestions, backup and
 * restore, and deleting categories and users.
 */
using System;
using System.IO;
using System.Linq;
using CommonLib;
using Kakeibo_cs.Lib;
using Xunit;

namespace Kakeibo.Tests
{
	/// <summary>
	/// Each test starts the common database as the program's start does and logs a new user in.
	/// </summary>
	public abstract class LoggedInTest : IDisposable
	{
		/// <summary>
		/// xUnit makes a new test class instance for each test, so each test gets its own
		/// application object and login.
		/// </summary>
		internal readonly KakeiboAppli kakeibo = new KakeiboAppli();

		protected LoggedInTest()
		{
			// Closing first lets CreateIf start from a closed common database, whatever an earlier
			// test left open.
			CommonDatabase.Close();
			new KakeiboCommonDatabaseManage().CreateIf();
			// The user every test in this instance writes to, with an empty password.
			kakeibo.Login(UserData.Create("わたし", ""));
		}

		public void Dispose()
		{
			kakeibo.Logout();
		}

		internal static void Write(AccountMonth month, int day, int categoryId, string content, int amount)
		{
			// The first blank row, as the grid offers it.
			int i = 0;
			// Relies on the month holding a blank row after the registered ones.
			while(month[i].IsRegisterd)
				i++;
			AccountRow row = month[i];
			row.Day = day;
			// The category is looked up by id in the month's category table; in these tests id 1
			// gives an income category and 5 a spending one.
			row.Category = month.Category[categoryId];
			row.Content = content;
			// The amount goes to Income or Expenditure by the category's kind, so callers pass a
			// positive amount either way.
			if(row.Category.InEx == CategoryInEx.Income)
				row.Income = amount;
			else
				row.Expenditure = amount;
			// UpdateRow stores row i; until then the row exists only in memory.
			month.UpdateRow(i);
		}
	}

	public class LedgerTests : LoggedInTest
	{
		[Fact]
		public void CreatedUserAuthenticatesWithItsPasswordOnly()
		{
			UserData created = UserData.Create("花子", "hanako");
			// Reading the file back makes the name and password checks go through storage rather
			// than the object just created.
			var read = (UserData)UserDataCore.CreateUserDataFromFile(created.DatabaseFile);

			Assert.Equal("花子", read.Name);
			Assert.True(read.IsHavePassword);
			Assert.True(read.Auth("hanako"));
			Assert.False(read.Auth("taro"));
		}

		[Fact]
		public void UsersListsUserFilesButNotTheCommonDatabase()
		{
			var users = new Users();

			Assert.Contains(users.List, u => u.DatabaseFile == kakeibo.User.DatabaseFile);
			Assert.All(users.List, u => Assert.IsType<UserData>(u));
			// Common.db must never be taken for a user.
			Assert.DoesNotContain(users.List, u => Path.GetFileName(u.DatabaseFile) == "Common.db");
		}

		[Fact]
		public void MonthTotalsComeFromTheRowsOfThatMonthOnly()
		{
			var may = new AccountMonth(new DateTime(2024, 5, 1));
			// An income row needs no content.
			Write(may, 25, 1, null, 250000);
			Write(may, 3, 5, "牛角", 4200);
			Write(may, 10, 5, "大戸屋", 800);
			// The June row must not count in May.
			Write(new AccountMonth(new DateTime(2024, 6, 1)), 1, 5, "幸楽苑", 900);

			var read = new AccountMonth(new DateTime(2024, 5, 1));

			Assert.Equal(250000, read.MonthIncome);
			Assert.Equal(5000, read.MonthExpenditure);
			// 5000 = 4200 + 800, and 245000 = 250000 − 5000.
			Assert.Equal(245000, read.MonthProfit);
		}

		[Fact]
		public void RenamedUserIsStoredAndAnnounced()
		{
			int announced = 0;
			kakeibo.UserNameChanged += () => announced++;

			kakeibo.SetUserName("太郎");
			kakeibo.User.Update();

			// SetUserName raises UserNameChanged exactly once.
			Assert.Equal(1, announced);
			// A new UserData read from the file confirms that Update stored the name.
			Assert.Equal("太郎", new UserData(kakeibo.User.DatabaseFile).Name);
		}

		[Fact]
		public void TypedReadingFindsEarlierContent()
		{
			// The reading is stored first, so the kana prefix can find the content.
			new WordYomiData { Word = "丸亀製麺", Yomi = "まるがめせいめん" }.Update();
			var month = new AccountMonth(DateTime.Today);
			Write(month, DateTime.Today.Day, 5, "丸亀製麺", 600);
			Write(month, DateTime.Today.Day, 5, "薬王堂", 1200);

			var suggest = new AccountSuggest(DateTime.Today);

			// Each kana prefix matches only its own content.
			Assert.Equal(new[] { "丸亀製麺" }, suggest.GetContentSuggest(null, "まるがめ").Rows);
			Assert.Equal(new[] { "薬王堂" }, suggest.GetContentSuggest(null, "やくおう").Rows);
		}

		[Fact]
		public void ContentWithoutReadingIsStoredAndSuggested()
		{
			// Without kakasi the IME stand-in gives no reading, as the IME does for some words.
			string path = Environment.GetEnvironmentVariable("PATH");
			// PATH is emptied for this process so no program is found on it during the write;
			// finally restores it so later tests are unaffected.
			Environment.SetEnvironmentVariable("PATH", "");
			try
			{
				Write(new AccountMonth(DateTime.Today), DateTime.Today.Day, 5, "abc", 600);
				// Even without a reading, the typed prefix finds the content by its own text.
				Assert.Equal(new[] { "abc" }, new AccountSuggest(DateTime.Today).GetContentSuggest(null, "ab").Rows);
			}
			finally
			{
				Environment.SetEnvironmentVariable("PATH", path);
			}
		}

		[Fact]
		public void BackupIsListedAndRestoredOverLaterChanges()
		{
			var month = new AccountMonth(new DateTime(2024, 7, 1));
			Write(month, 1, 5, "牛角", 3000);
			// As UcMain does when the main screen closes.
			var backup = new Backup(kakeibo.User);
			// Preprocess, closing the user database, AutoBackup, then logging in again: the user
			// database is closed between the two backup calls.
			backup.AutoBackupPreprocess();
			UserDatabase.Close();
			backup.AutoBackup();
			kakeibo.Login(kakeibo.User);
			// Written after the backup, so the restore has to undo it.
			Write(new AccountMonth(new DateTime(2024, 7, 1)), 2, 5, "大戸屋", 900);

			Backup.BackupData data = backup.GetBackupDatas().Single();
			Assert.Equal(Backup.BackupDataType.AutoBackup, data.Type);
			// The backup holds one row, the 1 July row.
			Assert.Equal(1, data.AccountRowCount);
			// As MainForm.restore does.
			UserDatabase.Close();
			// The user database is closed before Restore, and the user logs in again after it.
			backup.Restore(data);
			kakeibo.Login(kakeibo.User);

			// Only 3000 remains: the 900 row written after the backup is gone.
			Assert.Equal(3000, new AccountMonth(new DateTime(2024, 7, 1)).MonthExpenditure);
			// Restore also leaves a BeforeRestore backup behind.
			Assert.Contains(backup.GetBackupDatas(), d => d.Type == Backup.BackupDataType.BeforeRestore);
		}

		[Fact]
		public void DeletingAUsedCategoryKeepsTheRowWithoutIt()
		{
			var pet = new CategoryData { Name = "ペット", InEx = CategoryInEx.Expenditure, Use = true };
			pet.Update();
			Write(new AccountMonth(new DateTime(2024, 8, 1)), 5, pet.Id, "牛角", 700);
			var setting = new AccountCategorySetting();
			// The row written above makes the category count as used.
			Assert.True(setting.IsCategoryUsedInAccount(setting[pet.Id]));

			setting.DeleteData(setting[pet.Id]);

			AccountRow row = new AccountMonth(new DateTime(2024, 8, 1))[0];
			// The row stays, with no category and its amount unchanged.
			Assert.Null(row.Category);
			Assert.Equal(700, row.Expenditure);
		}

		[Fact]
		public void DeleteRemovesAllData()
		{
			kakeibo.Delete();

			Assert.False(File.Exists(kakeibo.User.DatabaseFile));
			// The directory two levels above the user's file is removed as well.
			Assert.False(Directory.Exists(Path.GetDirectoryName(Path.GetDirectoryName(kakeibo.User.DatabaseFile))));
		}
	}
}
