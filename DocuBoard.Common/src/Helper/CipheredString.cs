/*
 * Keeps a string only in StringCipher-encrypted form and decrypts it on every read of String; a
 * plain string converts to it implicitly.
 */
using System.Security.Cryptography;

namespace DocuBoard.Common.Helper
{
	public sealed class CipheredString
	{
		string ciphered;

		public static implicit operator CipheredString(string value)
		{
			CipheredString s = new CipheredString();
			s.String = value;
			return s;
		}

		public string String
		{
			[System.Security.SecurityCritical]
			get
			{
				// Null and empty values are stored as empty and never pass through StringCipher.
				if (string.IsNullOrEmpty(ciphered))
					return string.Empty;

				return StringCipher.Decrypt(ciphered);
			}
			set
			{
				ciphered = string.IsNullOrEmpty(value) ? string.Empty : StringCipher.Encrypt(value);
			}
		}
	}
}
