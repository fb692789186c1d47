/*
 * Converts a password string to Base64 ciphertext with AES and back, using one fixed key that also
 * serves as the IV, so a stored value decrypts in any later run.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace InterProjectShared
{
	/// <summary>
	/// 邮箱密码的加密存储：UTF-8文本经AES加密后以Base64字符串存入数据库。
	/// </summary>
	public static class SecurityTool
	{
		/// <summary>
		/// These 16 ASCII bytes make a 128-bit AES key.
		/// </summary>
		private static readonly byte[] key = Encoding.ASCII.GetBytes("PowerPMReporter+");

		public static string EncryptString(string plainText)
		{
			byte[] data = Encoding.UTF8.GetBytes(plainText);
			using (Aes aes = Aes.Create())
				return Convert.ToBase64String(aes.CreateEncryptor(key, key).TransformFinalBlock(data, 0, data.Length));
		}
		/// <summary>
		/// 不是EncryptString生成的文本（如初始帐号的占位密码）无法解密，返回空串。
		/// </summary>
		public static string DecryptString(string cipherText)
		{
			// Invalid Base64 (FormatException) and a failed padding check (CryptographicException)
			// both fall into the catch.
			try
			{
				byte[] data = Convert.FromBase64String(cipherText);
				using (Aes aes = Aes.Create())
					return Encoding.UTF8.GetString(aes.CreateDecryptor(key, key).TransformFinalBlock(data, 0, data.Length));
			}
			catch
			{
				return "";
			}
		}
	}
}
