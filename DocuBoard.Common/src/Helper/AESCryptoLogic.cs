/*
 * Encrypts and decrypts byte arrays and text with AES, deriving both the key and the IV from the
 * SHA-512 hash of a key string. Each method repeats that derivation itself and falls back to
 * SECURITY_KEY when no key string is given, so data decrypts only with the same key string. Text
 * goes through UTF-8 and Base64. Decryption failures return null or an empty string instead of
 * throwing.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace DocuBoard.Common.Helper
{
	public class AESCryptoLogic
	{
		/// <summary>
		/// Used whenever securityKey is null, empty or whitespace-only.
		/// </summary>
		private const string SECURITY_KEY = "<SECURITY_KEY>";

		public byte[] EncryptByteArray(byte[] byteArray, string securityKey = null)
		{
			// Null returns null, but an empty array still encrypts to one 16-byte padding block.
			if (byteArray == null)
			{
				return null;
			}

			var keyHash = new SHA512CryptoServiceProvider();
			byte[] hashByteArray;
			// The key string is ASCII-encoded, so each non-ASCII character becomes '?' before
			// hashing.
			if (string.IsNullOrWhiteSpace(securityKey))
			{
				hashByteArray = keyHash.ComputeHash(Encoding.ASCII.GetBytes(SECURITY_KEY));
			}
			else
			{
				hashByteArray = keyHash.ComputeHash(Encoding.ASCII.GetBytes(securityKey));
			}

			// SHA-512 yields 64 bytes, and the first 32 of them become the AES-256 key.
			byte[] key = new byte[32];
			Buffer.BlockCopy(hashByteArray, 0, key, 0, key.Length);

			// The IV is hash bytes 5 to 20, so a given key string always gives the same IV, and
			// decryption derives it the same way.
			byte[] iv = new byte[16];
			Buffer.BlockCopy(hashByteArray, 5, iv, 0, iv.Length);

			var aes = new AesCryptoServiceProvider();
			var memoryStream = new MemoryStream();
			// The default CBC mode with PKCS7 padding rounds the output up to the next multiple of
			// 16: 20 bytes become 32, and 16 bytes also become 32.
			var cryptoStream = new CryptoStream(memoryStream, aes.CreateEncryptor(key, iv), CryptoStreamMode.Write);
			cryptoStream.Write(byteArray, 0, byteArray.Length);
			// FlushFinalBlock writes the padded last block, which must happen before the stream is
			// read.
			cryptoStream.FlushFinalBlock();

			memoryStream.Position = 0;
			var encrypted = new byte[memoryStream.Length];
			memoryStream.Read(encrypted, 0, encrypted.Length);

			return encrypted;
		}

		public byte[] DecryptByteArray(byte[] byteArray, string securityKey = null)
		{
			if (byteArray == null)
			{
				return null;
			}

			var keyHash = new SHA512CryptoServiceProvider();
			byte[] hashByteArray;
			if (string.IsNullOrWhiteSpace(securityKey))
			{
				hashByteArray = keyHash.ComputeHash(Encoding.ASCII.GetBytes(SECURITY_KEY));
			}
			else
			{
				hashByteArray = keyHash.ComputeHash(Encoding.ASCII.GetBytes(securityKey));
			}

			byte[] key = new byte[32];
			Buffer.BlockCopy(hashByteArray, 0, key, 0, key.Length);

			byte[] iv = new byte[16];
			Buffer.BlockCopy(hashByteArray, 5, iv, 0, iv.Length);

			// A wrong key or bad padding throws inside this block, and the caller then gets null.
			try
			{
				var aes = new AesCryptoServiceProvider();
				using (var memoryStream = new MemoryStream())
				{
					using (var cryptoStream = new CryptoStream(memoryStream, aes.CreateDecryptor(key, iv), CryptoStreamMode.Write))
					{
						cryptoStream.Write(byteArray, 0, byteArray.Length);
						cryptoStream.FlushFinalBlock();

						return memoryStream.ToArray();
					}
				}
			}
			catch
			{
				return null;
			}
		}

		public string EncryptText(string text, string securityKey = null)
		{
			// Null, empty and whitespace-only text all return an empty string, so they never
			// round-trip.
			if (string.IsNullOrWhiteSpace(text))
			{
				return string.Empty;
			}
			var keyHash = new SHA512CryptoServiceProvider();
			byte[] hashByteArray;

			if (string.IsNullOrWhiteSpace(securityKey))
			{
				hashByteArray = keyHash.ComputeHash(Encoding.ASCII.GetBytes(SECURITY_KEY));
			}
			else
			{
				hashByteArray = keyHash.ComputeHash(Encoding.ASCII.GetBytes(securityKey));
			}

			byte[] key = new byte[32];
			Buffer.BlockCopy(hashByteArray, 0, key, 0, key.Length);

			byte[] iv = new byte[16];
			Buffer.BlockCopy(hashByteArray, 5, iv, 0, iv.Length);

			var aes = new AesCryptoServiceProvider();
			var memoryStream = new MemoryStream();
			var cryptoStream = new CryptoStream(memoryStream, aes.CreateEncryptor(key, iv), CryptoStreamMode.Write);

			var plainTextBytes = Encoding.UTF8.GetBytes(text);
			cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
			cryptoStream.FlushFinalBlock();

			memoryStream.Position = 0;
			var encrypted = new byte[memoryStream.Length];

			memoryStream.Read(encrypted, 0, encrypted.Length);

			// DecryptText expects exactly this Base64 form.
			return Convert.ToBase64String(encrypted);
		}

		public string DecryptText(string text, string securityKey = null)
		{
			if (string.IsNullOrWhiteSpace(text))
			{
				return string.Empty;
			}

			string s = string.Empty;
			var keyHash = new SHA512CryptoServiceProvider();

			byte[] hashByteArray;
			if (string.IsNullOrWhiteSpace(securityKey))
			{
				hashByteArray = keyHash.ComputeHash(Encoding.ASCII.GetBytes(SECURITY_KEY));
			}
			else
			{
				hashByteArray = keyHash.ComputeHash(Encoding.ASCII.GetBytes(securityKey));
			}

			byte[] key = new byte[32];
			Buffer.BlockCopy(hashByteArray, 0, key, 0, key.Length);

			byte[] iv = new byte[16];
			Buffer.BlockCopy(hashByteArray, 5, iv, 0, iv.Length);

			try
			{
				// Invalid Base64 throws here and, like a decryption failure, ends in an empty
				// result.
				var encryptedBytes = Convert.FromBase64String(text);

				var aes = new AesCryptoServiceProvider();
				var memoryStream = new MemoryStream(encryptedBytes);
				var cryptoStream = new CryptoStream(memoryStream, aes.CreateDecryptor(key, iv), CryptoStreamMode.Read);
				var decryptedBytes = new MemoryStream();

				// Reads in 256-byte chunks and stops after the first read that returns fewer than
				// 256 bytes.
				byte[] output = new byte[256];
				int readBytes = 0;
				do
				{
					readBytes = cryptoStream.Read(output, 0, output.Length);
					decryptedBytes.Write(output, 0, readBytes);
				}
				while (readBytes >= output.Length);

				s = Encoding.UTF8.GetString(decryptedBytes.ToArray());
			}
			catch
			{
				s = string.Empty;
			}


			return s;
		}
	}
}
