/*
 * Checks library pieces without any page: holiday and bank-business-day dates, schema set-up and
 * upgrade on a new database, the SQLite wrapper's parameters, result types and LIKE escaping, the
 * mouse message filter, and RSA encryption of long text. Each database test works on a fresh file
 * under the temp path, deleted in finally even when an assert fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using CommonLib;
using Kakeibo_cs.Lib;
using Xunit;

namespace Kakeibo.Tests
{
	public class CommonLibTests
	{
		[Theory]
		[InlineData("20080506", true)]	// みどりの日 5/4 on a Sunday: the substitute passes 5/5 to 5/6
		[InlineData("20240320", true)]	// 春分の日
		[InlineData("20240321", false)]
		[InlineData("20150922", true)]	// 国民の休日 between 敬老の日 and 秋分の日
		[InlineData("20190430", true)]	// 国民の休日 before the 2019 accession day
		[InlineData("20241014", true)]	// スポーツの日, 2nd Monday of October
		[InlineData("20241007", false)]
		public void HolidayRules(string ymd, bool holiday)
		{
			Assert.Equal(holiday, Holiday.IsHoliday(DateParse.Ymd(ymd)));
		}

		[Theory]
		[InlineData(31, "202402", AutoInputHolidayKey.None, "20240229")]	// day 31 in February
		[InlineData(30, "202309", AutoInputHolidayKey.AfterHoliday, "20231002")]	// Saturday to Monday
		[InlineData(31, "202412", AutoInputHolidayKey.AfterHoliday, "20250106")]	// bank new-year days, then a weekend
		[InlineData(4, "202405", AutoInputHolidayKey.BeforeHoliday, "20240502")]	// back over 憲法記念日
		public void AutoInputDateIsBankBusinessDay(int day, string ym, AutoInputHolidayKey key, string expected)
		{
			// NextInsert is derived from the day, the month and the holiday rule alone: day 31 in
			// a 29-day month is clamped to the 29th.
			var data = new AutoInputData(SystemClock.Instance, day, ym) { Holiday = new AutoInputHoliday(key) };
			Assert.Equal(DateParse.Ymd(expected), data.NextInsert);
		}

		[Fact]
		public void UserDatabaseSchemaAndSettings()
		{
			var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
			try
			{
				using(var db = new KakeiboDatabase(file))
				{
					var dba = db.GetDbAccess();
					CurrentVersionDatabase.InitializeUser(dba);
					// The first run adds AccountAutoInput.Memo; the second must see it and add nothing.
					CurrentVersionDatabase.UpdateSchemaIf(dba);
					CurrentVersionDatabase.UpdateSchemaIf(dba);
					// The value is written through one KakeiboConfig and read through a new one,
					// so it must have gone through the database.
					new KakeiboConfig(KakeiboConfigKeys.BackupTime, dba).Value = "20240105123000";
					Assert.Equal("20240105123000", new KakeiboConfig(KakeiboConfigKeys.BackupTime, dba).Value);
				}
			}
			finally
			{
				File.Delete(file);
			}
		}

		[Fact]
		public void SQLiteParametersTypesAndLikeEscape()
		{
			var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
			try
			{
				using(var db = new AccessSQLite(file))
				{
					db.Open();
					db.Execute("CREATE TABLE T(Id INTEGER PRIMARY KEY, Num INT, Name TEXT)");
					// The name contains %, a LIKE wildcard, so it tests the escaping below.
					var p = new Dictionary<string, object> { { "@Num", 7 }, { "@Name", "100%" } };
					Assert.Equal(1, db.Execute("INSERT INTO T(Num, Name) VALUES(@Num, @Name)", p));
					// A null parameter is expected to be stored as NULL, checked as DBNull below.
					p = new Dictionary<string, object> { { "@Num", null }, { "@Name", "1000" } };
					db.Execute("INSERT INTO T(Num, Name) VALUES(@Num, @Name)", p);

					// With the literal % escaped by ^ and one % appended, only names starting with
					// "100%" match; unescaped, "1000" would match as well.
					p = new Dictionary<string, object> { { "@Like", db.EscapeLike("100%", "^") + "%" } };
					var table = db.Select("SELECT * FROM T WHERE Name LIKE @Like ESCAPE '^'", p);
					Assert.Single(table.Rows.Cast<System.Data.DataRow>());
					Assert.Equal(7, table.Rows[0]["Num"]);
					// SQLite returns an INTEGER PRIMARY KEY as long, not int.
					Assert.IsType<long>(table.Rows[0]["Id"]);
					Assert.Equal(DBNull.Value, db.Select("SELECT Num FROM T WHERE Id = 2").Rows[0][0]);

					Assert.False(db.ColumnExists("T", "Memo"));
				}
			}
			finally
			{
				File.Delete(file);
			}
		}

		private class ClickRecorder : IMouseClickPreviewClient
		{
			public MouseButtons Button = MouseButtons.None;

			public bool ClickPreview(Control c, MouseButtons button)
			{
				Button = button;
				return false;
			}
		}

		[Theory]
		[InlineData(WM.LBUTTONDOWN, MouseButtons.Left)]
		[InlineData(WM.MBUTTONDOWN, MouseButtons.Middle)]
		public void ButtonPressIsPreviewedWithItsButton(WM msg, MouseButtons expected)
		{
			var recorder = new ClickRecorder();
			// ClickClient is static, so it is set back to null in finally to keep the recorder out
			// of other tests.
			MousePreview.ClickClient = recorder;
			try
			{
				// Only the message id matters here; the window handle and parameters are zero.
				var m = Message.Create(IntPtr.Zero, (int)msg, IntPtr.Zero, IntPtr.Zero);
				new MouseMessageFilter().PreFilterMessage(ref m);
				Assert.Equal(expected, recorder.Button);
			}
			finally
			{
				MousePreview.ClickClient = null;
			}
		}

		[Fact]
		public void RsaLongTextDecryptsWithPrivateKey()
		{
			// A 1024-bit key gives 128-byte blocks. The text is 326 UTF-8 bytes (26 ASCII plus 100
			// × 3), and one PKCS#1 v1.5 block carries at most 117, so three blocks are expected.
			using(var key = new RSACryptoServiceProvider(1024))
			{
				var rsa = new CryptRsa();
				rsa.SetKeyXml(key.ToXmlString(false));
				var text = "version=1.0.0&os=Unix5.10&" + new string('家', 100);
				var cipher = Convert.FromBase64String(rsa.EncryptLongText(text));
				Assert.Equal(3 * 128, cipher.Length);
				var plain = new List<byte>();
				for(int i = 0; i < cipher.Length; i += 128)
					plain.AddRange(key.Decrypt(cipher.Skip(i).Take(128).ToArray(), false));
				Assert.Equal(text, Encoding.UTF8.GetString(plain.ToArray()));
			}
		}
	}
}
