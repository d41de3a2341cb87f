namespace DocuBoard.Common.Helper
{
	/// <summary>
	/// Encrypts and decrypts stored strings (passwords and the like) with the AES logic and the
	/// application's AES key.
	/// </summary>
	public static class StringCipher
	{
		public static string Encrypt(string plainText)
		{
			return new AESCryptoLogic().EncryptText(plainText, DocuBoardConstants.AesEncryptionKey);
		}

		public static string Decrypt(string cipherText)
		{
			return new AESCryptoLogic().DecryptText(cipherText, DocuBoardConstants.AesEncryptionKey);
		}
	}
}
