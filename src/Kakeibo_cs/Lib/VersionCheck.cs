/*
 * Asks an update server at most once per calendar day whether a newer release exists. CheckStart
 * stores the callback, then skips the check when it is turned off in settings or was already made
 * today. Otherwise a BackgroundWorker posts the current version and OS key, and the completion
 * handler calls the callback when the reply is a newer three-part version.
 */
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using CommonLib;
using System.Windows.Forms;

namespace Kakeibo_cs.Lib
{
	/// <summary>
	/// 新しいバージョンがあるか1日1回問い合わせる。
	/// </summary>
    class VersionCheck
    {
		BackgroundWorker bgWorkerNewVersionCheck;
		Action findNewVersion;
		internal void CheckStart(Action findNewVersion)
		{
			this.findNewVersion = findNewVersion;
			if(!CommonConfigs.IsAskNewVersion)
				return;
			var asked = CommonConfigs.AskedTimeNewVersion;
			if(asked != null)
			{
				var date = ((DateTime)asked).ToString("yyyyMMdd");
				if(date == DateTime.Now.ToString("yyyyMMdd"))
				{
					return;
				}
			}
			bgWorkerNewVersionCheck = new BackgroundWorker();
			bgWorkerNewVersionCheck.DoWork +=
				new DoWorkEventHandler(bgWorkerNewVersionCheck_DoWork);
			bgWorkerNewVersionCheck.RunWorkerCompleted +=
				new RunWorkerCompletedEventHandler(bgWorkerNewVersionCheck_RunWorkerCompleted);
			bgWorkerNewVersionCheck.RunWorkerAsync();
		}
		private void bgWorkerNewVersionCheck_DoWork(object sender, DoWorkEventArgs e)
		{
			var hd = new HttpDeveloper(System.Configuration.ConfigurationManager.AppSettings["UpdateUrl"] ?? "http://updates.example/soft/kakeibo/newest_version");
			// Both values travel inside one encrypted field named v.
			var v = "version=" + MyApplication.Version + "&os=" + OsVersion.GetKey();
			hd.addQueryString("v", v);
			var returnText = hd.Post();
			if(returnText != null && returnText.Length > 0)
			{
				e.Result = returnText;
			}
		}
		private void bgWorkerNewVersionCheck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// A failed check (e.g. an unusable key) has no result to read.
			if(e.Error != null || !(e.Result is string))
				return;
			var newestVersion = e.Result.ToString();
			if(newestVersion != null && newestVersion.Length > 0 && Regex.IsMatch(newestVersion, @"^[0-9.]+$"))
			{
				// The ask time is stored only for a reply of digits and dots, so a failed or empty
				// check is retried on the next start.
				CommonConfigs.AskedTimeNewVersion = DateTime.Now;
				if(existsNewVersion(MyApplication.Version, newestVersion))
				{
					if(findNewVersion != null)
						findNewVersion();
				}
			}
		}
		/// <summary>
		/// Compares part by part: 1.2.9 against 1.3.0 ties at 1, then 2 &lt; 3 gives true. Anything
		/// other than three parts, or equal versions, gives false.
		/// </summary>
		private bool existsNewVersion(string currentVersion, string newestVersion)
		{
			string[] curv = currentVersion.Split('.');
			string[] newv = newestVersion.Split('.');
			if(curv.Length != 3 || newv.Length != 3)
				return false;

			for(int i = 0; i < 3; i++)
			{
				int curvi = int.Parse(curv[i]);
				int newvi = int.Parse(newv[i]);
				if(curvi < newvi)
					return true;
				if(curvi > newvi)
					return false;
			}
			return false;
		}
    }
}
