using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace CommonLib
{
	public static class Crypt
	{
		/// <summary>
		/// SHA-1 of the UTF-8 bytes of str as 40 lower-case hex digits.
		/// </summary>
		public static string Sha1(string str)
		{
			using(var sha1 = SHA1.Create())
			{
				var hash = sha1.ComputeHash(Encoding.UTF8.GetBytes(str));
				return BitConverter.ToString(hash).Replace("-", "").ToLowerInvariant();
			}
		}
	}

	/// <summary>
	/// 公開鍵でRSA暗号化する。
	/// </summary>
	public class CryptRsa
	{
		RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();

		/// <summary>
		/// xml is the key as RSA.ToXmlString writes it; the public part is enough.
		/// </summary>
		public void SetKeyXml(string xml)
		{
			rsa.FromXmlString(xml);
		}

		/// <summary>
		/// The UTF-8 bytes of text are cut into blocks of (key bytes - 11), each block is encrypted
		/// with PKCS#1 v1.5 padding, and the key-sized cipher blocks are joined and given as base64.
		/// The holder of the private key decodes the base64, decrypts each key-sized block and joins
		/// the plain bytes.
		/// </summary>
		public string EncryptLongText(string text)
		{
			var plain = Encoding.UTF8.GetBytes(text);
			int blockSize = rsa.KeySize / 8 - 11;
			var cipher = new List<byte>();
			for(int i = 0; i < plain.Length || i == 0; i += blockSize)
			{
				var block = new byte[Math.Min(blockSize, plain.Length - i)];
				Array.Copy(plain, i, block, 0, block.Length);
				cipher.AddRange(rsa.Encrypt(block, false));
			}
			return Convert.ToBase64String(cipher.ToArray());
		}
	}
}
