/*
 * Covers program start and user choice. FirstStartTests works without a login: it empties the data
 * directory, builds the common database twice, and sets aside a small unreadable user file.
 * StartTests runs on a logged-in user and drives UserAddForm, PasswordForm, CrushedForm and
 * RestoreForm through buttons found by their text. It also checks that a statement runs over all
 * users and that a broken user file is restored from a chosen backup.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Kakeibo_cs;
using Kakeibo_cs.Lib;
using Xunit;

namespace Kakeibo.Tests
{
	public class FirstStartTests
	{
		[Fact]
		public void FirstStartMakesTheCommonDatabaseAndOneUserWithoutPassword()
		{
			CommonDatabase.Close();
			// Both databases are closed before the data files are deleted, so neither file is held
			// open.
			UserDatabase.Close();
			KakeiboPath.CreateDirectories();
			foreach(var file in Directory.GetFiles(KakeiboPath.DataDirectory))
				File.Delete(file);

			new KakeiboCommonDatabaseManage().CreateIf();
			CommonDatabase.Close();
			// A second CreateIf over the existing database must not add a second user.
			new KakeiboCommonDatabaseManage().CreateIf();

			var user = Assert.IsType<UserData>(Assert.Single(new Users().List));
			Assert.Equal("わたし", user.Name);
			Assert.False(user.IsHavePassword);
			Assert.Equal("0.1", new CommonConfig(CommonConfigKeys.DatabaseVersion).Value);
		}

		[Fact]
		public void SmallUnreadableUserFileIsSetAsideUnderAFreeNameAfterAHundredOthers()
		{
			KakeiboPath.CreateDirectories();
			string dir = Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "StartTests")).FullName;
			string big = Path.Combine(dir, "big.db"), small = Path.Combine(dir, "small.db");
			// big is one byte over 10 KiB and small is 100 bytes; the test expects only small to
			// be set aside.
			File.WriteAllBytes(big, new byte[10 * 1024 + 1]);
			File.WriteAllBytes(small, new byte[100]);
			// A file of that name already sits in the crush directory, so small.db is set aside as
			// small.db.1.
			File.WriteAllText(KakeiboPath.CrushDirectory + "small.db", "set aside before");
			var users = new Users();
			// A hundred entries pointing to big.db come before the small one, so the check must
			// walk past all of them.
			users.List = Enumerable.Range(0, 100).Select(i => (UserDataCore)new CrushUserData(big)).ToList();
			users.List.Add(new CrushUserData(small));

			users.DeleteCrushLittle();

			// Only the small entry leaves the list: 101 − 1 = 100.
			Assert.Equal(100, users.List.Count);
			Assert.True(File.Exists(big));
			Assert.False(File.Exists(small));
			Assert.True(File.Exists(KakeiboPath.CrushDirectory + "small.db.1"));
		}
	}

	public class StartTests : LoggedInTest
	{
		private static void click(Form form, string text)
		{
			// Looks only at the form's direct controls; Single throws if no button, or more than
			// one, has that text.
			form.Controls.OfType<Button>().Single(b => b.Text == text).PerformClick();
		}

		[Fact]
		public void UserAddFormRefusesAnEmptyNameAndCreatesTheUserWithItsPassword()
		{
			using(var form = new UserAddForm())
			{
				form.Show();
				int count = new Users().List.Count;

				click(form, "OK");
				// OK with empty boxes leaves DialogResult None and adds no user.
				Assert.Equal(DialogResult.None, form.DialogResult);
				Assert.Equal(count, new Users().List.Count);

				var boxes = form.Controls.OfType<TextBox>().ToList();
				// The first text box takes the name and the second the password, in the form's
				// control order.
				boxes[0].Text = "次郎";
				boxes[1].Text = "jiro";
				click(form, "OK");

				Assert.Equal(DialogResult.OK, form.DialogResult);
				var jiro = new Users().List.OfType<UserData>().Single(u => u.Name == "次郎");
				Assert.True(jiro.IsHavePassword);
				Assert.True(jiro.Auth("jiro"));
			}
		}

		[Fact]
		public void ClickAfterPasswordLoginLeavesTheUserDatabaseOpen()
		{
			// The password form goes with UcFirst at login, still registered for clicks.
			using(var passwordForm = new PasswordForm())
			{
				passwordForm.SetUser(kakeibo.User);
				passwordForm.Enable();
			}
			kakeibo.Login(kakeibo.User);

			// A click after login must leave UserDatabase on the logged-in user's file.
			CommonLib.MousePreview.MouseClickPreview(new Control(), MouseButtons.Left);

			Assert.Equal(kakeibo.User.DatabaseFile, UserDatabase.DatabaseFile);
		}

		[Fact]
		public void StatementRunsOnEveryUserPastAnUnreadableFile()
		{
			var users = new Users();
			// The unreadable entry comes first, so Execute must carry on past it to reach the real
			// user.
			users.List.Insert(0, new CrushUserData("broken.db"));

			users.Execute("INSERT INTO AccountRow(Date) VALUES('202401')");

			// Logging in again lets Account read the user's database, which now holds exactly the
			// one inserted row.
			kakeibo.Login(kakeibo.User);
			Assert.Equal(1, new Account().GetWriteCount());
		}

		[Fact]
		public void UnreadableUserFileIsRestoredFromTheChosenBackup()
		{
			// A backup as the main screen takes it when it closes.
			string file = kakeibo.User.DatabaseFile;
			var backup = new Backup(kakeibo.User);
			backup.AutoBackupPreprocess();
			UserDatabase.Close();
			backup.AutoBackup();
			// Overwriting the file with text makes CreateUserDataFromFile give a CrushUserData.
			File.WriteAllBytes(file, Encoding.ASCII.GetBytes(new string('x', 20000)));
			var crushed = Assert.IsType<CrushUserData>(UserDataCore.CreateUserDataFromFile(file));

			int restored = 0;
			using(var restoreForm = new RestoreForm())
			using(var crushedForm = new CrushedForm(crushed, () =>
			{
				// As UcFirst hands the restore on.
				restoreForm.Init(crushed, a => { restored++; a(); });
				restoreForm.Show();
				// With no backup selected, the first click restores nothing.
				click(restoreForm, "復元");
				Assert.Equal(0, restored);
				restoreForm.Controls.OfType<ListBox>().Single().SelectedIndex = 0;
				click(restoreForm, "復元");
			}))
			{
				crushedForm.Show();
				// The crushed form's button runs the callback above, which opens the restore form
				// and restores from the first backup.
				click(crushedForm, "復元する...");
			}

			Assert.Equal(1, restored);
			// The file reads as a user again, with the name it had when backed up.
			Assert.Equal("わたし", Assert.IsType<UserData>(UserDataCore.CreateUserDataFromFile(file)).Name);
		}
	}
}
