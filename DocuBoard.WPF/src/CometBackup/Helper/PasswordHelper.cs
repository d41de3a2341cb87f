using System.Security.Cryptography;

namespace DocuBoard.WPF.Views.CometBackup
{
    /// <summary>
    /// Creates random passwords for new Comet accounts and users.
    /// </summary>
    public class PasswordHelper
    {
        private const string Characters = "ABCDEFGHJKLMNPQRSTUVWXYZabcdefghijkmnopqrstuvwxyz23456789!$%&*+-_";
        private const int Length = 20;

        public string CreatePassword()
        {
            var bytes = new byte[Length];
            using (var random = RandomNumberGenerator.Create())
            {
                random.GetBytes(bytes);
            }

            var password = new char[Length];
            for (var i = 0; i < Length; i++)
            {
                password[i] = Characters[bytes[i] % Characters.Length];
            }

            return new string(password);
        }
    }
}
