using System.Security.Cryptography;

namespace DocuBoard.WPF.Helpers
{
    /// <summary>
    /// Random passwords for package files and remote-control agents.
    /// </summary>
    public static class PasswordHelper
    {
        private const string Characters = "ABCDEFGHJKLMNPQRSTUVWXYZabcdefghijkmnopqrstuvwxyz23456789!$%&*+-_";

        public static string CreateRandomPassword(int length)
        {
            var bytes = new byte[length];
            using (var random = RandomNumberGenerator.Create())
            {
                random.GetBytes(bytes);
            }

            var password = new char[length];
            for (var i = 0; i < length; i++)
            {
                password[i] = Characters[bytes[i] % Characters.Length];
            }

            return new string(password);
        }
    }
}
