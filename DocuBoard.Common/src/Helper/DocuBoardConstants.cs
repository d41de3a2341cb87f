/*
 * Shared string constants: an AES key string and a single space.
 */
namespace DocuBoard.Common.Helper
{
	public class DocuBoardConstants
	{
		public const string AesEncryptionKey = "<AES_ENCRYPTION_KEY>";

		public const string Space = " ";
	}
}
