/*
 * Turns Base64 DES-CBC ciphertext back into a UTF-8 string.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace MovieMaker.Common.Utls
{
	public static class FTPUtl
	{
		public static string DesDecrypt(string in_text)
		{
			var key = Encoding.ASCII.GetBytes("MovieMkr");
			var des = DES.Create();
			des.Key = key;
			// The same eight key bytes also serve as the CBC IV.
			return Encoding.UTF8.GetString(des.DecryptCbc(Convert.FromBase64String(in_text), key));
		}
	}
}
