// Key: the application's AES key DocuBoardConstants.AesEncryptionKey, through the AES logic of
// AESCryptoLogic (System.Security.Cryptography). Encrypted values carry a fixed prefix, so that
// IsEncryptedString recognises them and a value is never encrypted twice.
namespace DocuBoard.Common.Helper
{
	/// <summary>
	/// Encrypts and decrypts stored credentials (settings files, check passwords).
	/// </summary>
	public static class SecurityAesCryptoEngine
	{
		private const string EncryptedPrefix = "AES:";

		public static bool IsEncryptedString(string value)
		{
			return value != null && value.StartsWith(EncryptedPrefix);
		}

		public static string EncryptData(string plainText)
		{
			if (string.IsNullOrEmpty(plainText))
			{
				return plainText;
			}

			return EncryptedPrefix + new AESCryptoLogic().EncryptText(plainText, DocuBoardConstants.AesEncryptionKey);
		}

		/// <summary>
		/// A value without the prefix was never encrypted and comes back as it is.
		/// </summary>
		public static string DecryptData(string cipherText)
		{
			if (!IsEncryptedString(cipherText))
			{
				return cipherText;
			}

			return new AESCryptoLogic().DecryptText(cipherText.Substring(EncryptedPrefix.Length), DocuBoardConstants.AesEncryptionKey);
		}
	}
}
