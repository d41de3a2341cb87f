using System;
using System.IO;
using System.Security.Cryptography;
using DocuBoard.Common.Helper;

namespace DocuBoard.Common.Utilities
{
	/// <summary>
	/// Encrypts and decrypts deployment package files with AES and a password: the file holds a
	/// random salt, then the data encrypted with the key and IV the password and salt derive.
	/// </summary>
	public class FileCrypt
	{
		private const int SaltLength = 16;
		private const int Iterations = 10000;

		public Result EncryptFile(string sourceFilePath, string destinationFilePath, string password)
		{
			try
			{
				byte[] salt = new byte[SaltLength];
				using (var random = RandomNumberGenerator.Create())
				{
					random.GetBytes(salt);
				}

				using (Aes aes = CreateAes(password, salt))
				using (FileStream source = File.OpenRead(sourceFilePath))
				using (FileStream destination = File.Create(destinationFilePath))
				{
					destination.Write(salt, 0, salt.Length);
					using (var crypto = new CryptoStream(destination, aes.CreateEncryptor(), CryptoStreamMode.Write))
					{
						source.CopyTo(crypto);
					}
				}

				return Result.AsSuccess();
			}
			catch (Exception ex)
			{
				return Result.FromException(ex, ex.Message, ex.HResult);
			}
		}

		/// <summary>
		/// A wrong password or a damaged file gives an error whose exit code is the exception's
		/// HResult (a CryptographicException for bad data); a partly written target is deleted.
		/// </summary>
		public Result DecryptFile(string sourceFilePath, string destinationFilePath, string password)
		{
			try
			{
				using (FileStream source = File.OpenRead(sourceFilePath))
				{
					byte[] salt = new byte[SaltLength];
					if (source.Read(salt, 0, salt.Length) != salt.Length)
					{
						throw new CryptographicException("The encrypted file is too short.");
					}

					using (Aes aes = CreateAes(password, salt))
					using (var crypto = new CryptoStream(source, aes.CreateDecryptor(), CryptoStreamMode.Read))
					using (FileStream destination = File.Create(destinationFilePath))
					{
						crypto.CopyTo(destination);
					}
				}

				return Result.AsSuccess();
			}
			catch (Exception ex)
			{
				if (File.Exists(destinationFilePath))
				{
					File.Delete(destinationFilePath);
				}

				return Result.FromException(ex, ex.Message, ex.HResult);
			}
		}

		private static Aes CreateAes(string password, byte[] salt)
		{
			using (var derive = new Rfc2898DeriveBytes(password ?? string.Empty, salt, Iterations))
			{
				Aes aes = Aes.Create();
				aes.Key = derive.GetBytes(32);
				aes.IV = derive.GetBytes(16);
				return aes;
			}
		}
	}
}
