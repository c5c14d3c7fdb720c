// Stand-in for the developer's update server that VersionCheck asks (through HttpDeveloper) whether
// a newer version exists. It listens on 127.0.0.1, takes the posted form, decrypts its value "v"
// with the private key in private_key.xml (App.config of the program holds the public half), prints
// the version and OS key it received and answers the newest version given on its command line.
//   mono UpdateServer.exe NEWEST_VERSION [PORT]     (PORT 27480 unless given)
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace UpdateServer
{
	static class Program
	{
		static void Main(string[] args)
		{
			if(args.Length < 1)
			{
				Console.Error.WriteLine("usage: UpdateServer.exe NEWEST_VERSION [PORT]");
				Environment.Exit(2);
			}
			string newest = args[0];
			string port = args.Length > 1 ? args[1] : "27480";
			var rsa = new RSACryptoServiceProvider();
			rsa.FromXmlString(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "private_key.xml")));

			var listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			Console.WriteLine("Update server on http://127.0.0.1:" + port + "/ answering " + newest);
			while(true)
			{
				var context = listener.GetContext();
				int status = 200;
				string answer = newest;
				try
				{
					string body;
					using(var reader = new StreamReader(context.Request.InputStream, Encoding.ASCII))
						body = reader.ReadToEnd();
					var form = ParseForm(body);
					var query = ParseForm(Decrypt(rsa, form["v"]));
					Console.WriteLine(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath
						+ ": version=" + query["version"] + " os=" + query["os"] + " -> " + newest);
				}
				catch(Exception ex)
				{
					status = 400;
					answer = "";
					Console.WriteLine(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + ": bad request: " + ex.Message);
				}
				var bytes = Encoding.ASCII.GetBytes(answer);
				context.Response.StatusCode = status;
				context.Response.ContentType = "text/plain";
				context.Response.ContentLength64 = bytes.Length;
				context.Response.OutputStream.Write(bytes, 0, bytes.Length);
				context.Response.Close();
			}
		}

		/// <summary>
		/// "k=v&amp;k2=v2" with percent-escaped values.
		/// </summary>
		static Dictionary<string, string> ParseForm(string text)
		{
			var form = new Dictionary<string, string>();
			foreach(var pair in text.Split('&'))
			{
				int eq = pair.IndexOf('=');
				if(eq > 0)
					form[pair.Substring(0, eq)] = Uri.UnescapeDataString(pair.Substring(eq + 1).Replace('+', ' '));
			}
			return form;
		}

		/// <summary>
		/// The counterpart of CryptRsa.EncryptLongText: base64 of PKCS#1 v1.5 blocks of key size,
		/// each decrypted and the plain UTF-8 bytes joined.
		/// </summary>
		static string Decrypt(RSACryptoServiceProvider rsa, string base64)
		{
			var cipher = Convert.FromBase64String(base64);
			int blockSize = rsa.KeySize / 8;
			var plain = new List<byte>();
			for(int i = 0; i < cipher.Length; i += blockSize)
			{
				var block = new byte[blockSize];
				Array.Copy(cipher, i, block, 0, blockSize);
				plain.AddRange(rsa.Decrypt(block, false));
			}
			return Encoding.UTF8.GetString(plain.ToArray());
		}
	}
}
