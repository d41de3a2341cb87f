using System.IO;
using System.Security.Cryptography;

namespace DocuBoard.WPF.Views.PackageManagement
{
    /// <summary>
    /// Encrypts and decrypts package files with a password (AES, key derived from the password;
    /// the file starts with the salt and the IV).
    /// </summary>
    public class FileCrypt
    {
        private const int SaltSize = 16;
        private const int Iterations = 10000;

        public void EncryptFile(string inputFile, string outputFile, string password)
        {
            byte[] salt = new byte[SaltSize];
            using (var rng = RandomNumberGenerator.Create())
                rng.GetBytes(salt);
            using (var aes = CreateAes(password, salt))
            using (var output = File.Create(outputFile))
            {
                aes.GenerateIV();
                output.Write(salt, 0, salt.Length);
                output.Write(aes.IV, 0, aes.IV.Length);
                using (var crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                using (var input = File.OpenRead(inputFile))
                    input.CopyTo(crypto);
            }
        }

        public void DecryptFile(string inputFile, string outputFile, string password)
        {
            using (var input = File.OpenRead(inputFile))
            {
                byte[] salt = ReadExactly(input, SaltSize);
                using (var aes = CreateAes(password, salt))
                {
                    aes.IV = ReadExactly(input, aes.BlockSize / 8);
                    using (var crypto = new CryptoStream(input, aes.CreateDecryptor(), CryptoStreamMode.Read))
                    using (var output = File.Create(outputFile))
                        crypto.CopyTo(output);
                }
            }
        }

        private static Aes CreateAes(string password, byte[] salt)
        {
            var aes = Aes.Create();
            using (var key = new Rfc2898DeriveBytes(password, salt, Iterations))
                aes.Key = key.GetBytes(32);
            return aes;
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n == 0)
                    throw new InvalidDataException();
                read += n;
            }
            return buffer;
        }
    }
}
