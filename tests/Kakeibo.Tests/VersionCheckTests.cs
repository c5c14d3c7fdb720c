/*
 * Tests the update check end to end. Each test listens on the host of the configured update URL
 * and may queue one canned reply. It then runs the check while pumping Windows Forms messages and
 * asserts on the callback, the request count and the saved ask time. The constructor resets the
 * shared configuration, so every test starts with asking switched on and no recorded ask time.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CommonLib;
using Kakeibo_cs.Lib;
using Xunit;

namespace Kakeibo.Tests
{
	/// <summary>
	/// VersionCheck against a listener at the program's App.config update URL, with the worker's
	/// completion delivered through a Windows Forms message loop as in the program.
	/// </summary>
	public class VersionCheckTests : IDisposable
	{
		readonly HttpListener listener = new HttpListener();
		int requests;
		string postedV;

		public VersionCheckTests()
		{
			// Closing and reconnecting gives each test a live common database. If the check fails,
			// it is initialized at "0.1" before the configs are written.
			CommonDatabase.Close();
			KakeiboPath.CreateDirectories();
			if(!CommonDatabase.ConnectAndCheck())
				CurrentVersionDatabase.InitializeCommon(CommonDatabase.GetDatabase(), "0.1");
			CommonConfigs.IsAskNewVersion = true;
			CommonConfigs.AskedTimeNewVersion = null;
			// Only scheme, host and port are kept, plus the trailing slash that listener prefixes
			// require, so any path on that host is accepted.
			listener.Prefixes.Add(new Uri(ConfigurationManager.AppSettings["UpdateUrl"]).GetLeftPart(UriPartial.Authority) + "/");
		}

		public void Dispose()
		{
			listener.Close();
		}

		/// <summary>
		/// Serves exactly one request on a pool thread: it counts it, unescapes the body after "v="
		/// into postedV and replies with the given text as ASCII. GetContext blocks until a request
		/// arrives or Dispose closes the listener.
		/// </summary>
		void Answer(string newest)
		{
			listener.Start();
			Task.Run(() =>
			{
				var context = listener.GetContext();
				requests++;
				using(var reader = new StreamReader(context.Request.InputStream))
					postedV = Uri.UnescapeDataString(reader.ReadToEnd().Substring("v=".Length));
				var bytes = Encoding.ASCII.GetBytes(newest);
				context.Response.OutputStream.Write(bytes, 0, bytes.Length);
				context.Response.Close();
			});
		}

		/// <summary>
		/// Starts the check and pumps messages until its worker has completed; true when the
		/// callback came.
		/// </summary>
		static bool Check()
		{
			var saved = SynchronizationContext.Current;
			// The worker posts its completion through the context current at its start, so
			// DoEvents below can deliver the callback.
			SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			try
			{
				bool found = false;
				var vc = new VersionCheck();
				vc.CheckStart(() => found = true);
				// The private worker is read by reflection only to know when the check has
				// finished.
				var worker = (BackgroundWorker)typeof(VersionCheck).GetField("bgWorkerNewVersionCheck", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(vc);
				var end = DateTime.Now.AddSeconds(15);
				while(worker != null && worker.IsBusy && DateTime.Now < end)
				{
					Application.DoEvents();
					Thread.Sleep(10);
				}
				return found;
			}
			finally
			{
				SynchronizationContext.SetSynchronizationContext(saved);
			}
		}

		[Fact]
		public void NewerVersionCallsBackWithTheEncryptedVersionPosted()
		{
			Answer("1.0.1");

			Assert.True(Check());
			Assert.NotNull(CommonConfigs.AskedTimeNewVersion);
			// The stand-in server's private key reads what the program's public key encrypted.
			var rsa = new RSACryptoServiceProvider();
			rsa.FromXmlString(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/UpdateServer/private_key.xml")));
			Assert.Equal("version=" + MyApplication.Version + "&os=" + OsVersion.GetKey(), Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(postedV), false)));
		}

		[Theory]
		[InlineData("1.0.0")]
		[InlineData("0.9.12")]
		[InlineData("1.1")]
		public void SameOlderOrOtherFormNoCallbackButAskedToday(string newest)
		{
			Answer(newest);

			Assert.False(Check());
			// One request shows the server was reached although no callback followed.
			Assert.Equal(1, requests);
			Assert.Equal(DateTime.Today, CommonConfigs.AskedTimeNewVersion.Value.Date);
		}

		[Fact]
		public void AskedTodayOrSwitchedOffSendsNoRequest()
		{
			Answer("1.0.1");
			CommonConfigs.AskedTimeNewVersion = DateTime.Today;
			Assert.False(Check());
			CommonConfigs.AskedTimeNewVersion = DateTime.Today.AddDays(-1);
			CommonConfigs.IsAskNewVersion = false;
			Assert.False(Check());

			Assert.Equal(0, requests);
		}

		[Fact]
		public void ServerDownChangesNothing()
		{
			// Answer is never called, so nothing listens, and the failed check leaves the ask time
			// unset.
			Assert.False(Check());
			Assert.Null(CommonConfigs.AskedTimeNewVersion);
		}
	}
}
