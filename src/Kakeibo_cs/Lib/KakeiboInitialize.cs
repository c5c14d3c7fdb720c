/*
 * Two jobs: sending values to a server as RSA-encrypted form fields, and preparing the shared
 * database at startup. HttpDeveloper encrypts each added value and hands the collection to MyHttp,
 * which posts it and returns the reply text, or null on a network failure.
 * KakeiboCommonDatabaseManage creates the data folders, opens the shared database, builds its
 * tables and first user when they are absent, and uses a named mutex to stop a second process from
 * starting while the first is still creating.
 */
using System;
using System.Collections.Specialized;
using System.Net;
using System.Text;
using System.Threading;
using System.Data;
using CommonLib;
using System.Collections.Generic;

namespace Kakeibo_cs.Lib
{
	/// <summary>
	/// 値をRSAで暗号化してPOSTする。
	/// </summary>
	class HttpDeveloper
	{
		string url;
		CryptRsa rsa;
		NameValueCollection nvc;

		public HttpDeveloper(string url)
		{
			this.url = url;
		}

		public void addQueryString(string key, string value)
		{
			// The collection and the RSA key are set up on the first add, so at least one value
			// must be added before Post.
			if(nvc == null)
			{
				// InitializeRSA
				nvc = new NameValueCollection();
				rsa = new CryptRsa();
				rsa.SetKeyXml(System.Configuration.ConfigurationManager.AppSettings["UpdatePublicKey"] ?? "<RSAKeyValue><Modulus>YOUR_PUBLIC_KEY_MODULUS</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>");
			}
			nvc.Add(key, rsa.EncryptLongText(value));
		}

		public string Post()
		{
			return MyHttp.Post(url, nvc);
		}
	}

	class MyHttp
	{
		public static string Post(string url, NameValueCollection nvc)
		{
			return postWebRequest(url, nvc);
		}
		static string postWebClient(string url, NameValueCollection nvc)
		{
			using(var wc = new WebClient())
			{
				byte[] result = wc.UploadValues(url, nvc);
				return Encoding.UTF8.GetString(result);
			}
		}
		/// <summary>
		/// Keys go in as they are and values go through Uri.EscapeDataString; for example v with a
		/// b gives v=a%20b, and a second key is joined with &amp;.
		/// </summary>
		public static string postWebRequest(string url, NameValueCollection nvc)
		{
			// UploadValueと等価
			// URL エンコードしたキーと値の連結を構築し、_postDataに格納する
			string postData = "";
			foreach(string key in nvc.AllKeys)
			{
				postData += (postData.Length > 0 ? "&" : "") + key + '=' + Uri.EscapeDataString(nvc[key]);
			}
			// POST データの送信用バッファを作成する。ASCIIコードに変換出来ない文字、絵文字等は使わないこと。
			byte[] postBytes = Encoding.ASCII.GetBytes(postData);
			// 送信先URIを指定して WebRequest オブジェクトを作成する
			System.Net.HttpWebRequest req = (System.Net.HttpWebRequest)WebRequest.Create(url);
			req.Method = "POST";
			req.Timeout = 10000;
			req.ContentType = "application/x-www-form-urlencoded";
			req.ContentLength = postBytes.Length;

			// 送信用ストリームを取得 
			System.IO.Stream send = null;
			// Only WebException and IOException are turned into a null result; other exceptions
			// propagate.
			try
			{
				send = req.GetRequestStream();
			}
			catch(WebException)
			{
				return null;
			}

			// ストリームに送信データを書込 
			try
			{
				send.Write(postBytes, 0, postBytes.Length);
			}
			catch(System.IO.IOException)
			{
				return null;
			}

			send.Close();

			// HTTP サーバからの応答を WebResponse クラスで受け取る
			System.Net.HttpWebResponse res = null;
			try
			{
				res = (System.Net.HttpWebResponse)req.GetResponse();
			}
			catch(WebException)
			{
				return null;
			}
			// HTTP サーバからの応答ストリームをストリーム  リーダクラスで開く
			System.IO.Stream response = res.GetResponseStream();
			System.IO.StreamReader readStream = new System.IO.StreamReader(response);

			// ストリームから文字列として取得する。
			string resultHtml = readStream.ReadToEnd();
			// 開いたストリームを閉じる 
			readStream.Close();
			response.Close();

			return resultHtml;
		}
	}

	/// <summary>
	/// 各ユーザー共通のデータベースを操作する。
	/// </summary>
	class KakeiboCommonDatabaseManage
	{
		// 現在のデータベースバージョン。
        internal string currentVersion = "0.1";

        internal event Action<string> Creating;

		internal void CreateIf()
		{
			// Nothing else makes the Data, Backup and Crush folders, and the database files need them.
			KakeiboPath.CreateDirectories();
			// A later process exits if the creating mutex still exists, which Mutex.OpenExisting
			// signals by not throwing; otherwise it only connects to the existing shared database.
			if(Program.IsSecondProcess)
			{
				try
				{
					Mutex.OpenExisting("creating");
					// 存在しているとき = 創生中なので終了。
					Environment.Exit(0);
				}
				catch
				{}
				CommonDatabase.Connect();
				return;
			}
			// The named mutex exists only while this using block runs, covering the whole of
			// createIfGeneral.
			using (var mutex = new Mutex(true, "creating"))
			{
				mutex.WaitOne(0, false);
				// 存在していないので実行
				createIfGeneral();
			}
		}
		private void createIfGeneral()
		{
            bool hasTables = CommonDatabase.ConnectAndCheck();
			if(!hasTables)
			{
				// テーブルがないので作成
                if(Creating != null)
                    Creating("最初のデータを作成しています。");
                var db = CommonDatabase.GetDatabase();
				CurrentVersionDatabase.InitializeCommon(db, currentVersion);
			}
			var config = new CommonConfig(CommonConfigKeys.DatabaseVersion);
			var ver = config.Value;
			// A database whose tables exist but lack the version row stops startup with an
			// exception.
			if(ver == null || ver.Length == 0)
			{
				throw new Exception("テーブルがあるが必須行がない場合は作ってません。");
			}
			
			var users = new Users();
			users.DeleteCrushLittle();
			if(users.List.Count == 0)
			{
				// 最初のユーザーを作成
				createFirstUser();
			}
		}

		private void createFirstUser()
		{
            if (Creating != null)
                Creating("最初のデータを作成しています。");
            UserData.Create("わたし", "");
		}

	}
}
