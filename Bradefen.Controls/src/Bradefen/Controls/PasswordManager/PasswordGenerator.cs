/*
 * Builds a random password from a pool made by joining the chosen character sets. Each character
 * is picked by drawing four bytes from RNGCryptoServiceProvider, reading them as an unsigned
 * 32-bit integer and taking that value modulo the pool length.
 */
namespace Bradefen.Controls.PasswordManager
{
    using System;
    using System.Security.Cryptography;
    using System.Text;

    public static class PasswordGenerator
    {
        #region Public Methods

        /// <summary>
        /// Uses all four character sets.
        /// </summary>
        public static string Generate(int passwordLength)
        {
            return Generate(true, true, true, true, passwordLength);
        }

        public static string Generate(bool specialCharacters, bool numbers, bool lowerCaseCharacters, bool upperCaseCharacters, int passwordLength)
        {
            if (passwordLength <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(passwordLength), passwordLength, "Die länge des Passworts muss größer als 0 sein!");
            }

            // At least one set is required, because an empty pool would make the modulo below
            // divide by zero.
            if (!specialCharacters && !numbers && !lowerCaseCharacters && !upperCaseCharacters)
            {
                throw new ArgumentException("Es muss mindestens ein Zeichensatz zur Verwendung angegeben sein!");
            }

            // The pool order is special characters, digits, lower case, then upper case. With all
            // sets chosen it holds 15 + 10 + 26 + 26 = 77 characters.
            var characters = new StringBuilder();

            if (specialCharacters)
            {
                characters.Append(SpecialCharacters);
            }

            if (numbers)
            {
                characters.Append(Numbers);
            }

            if (lowerCaseCharacters)
            {
                characters.Append(LowerCaseCharacters);
            }

            if (upperCaseCharacters)
            {
                characters.Append(UpperCaseCharacters);
            }

            byte[] buffer = new byte[4];

            // The maximum capacity is fixed to passwordLength, and the loop below runs up to
            // MaxCapacity. The result therefore gets exactly passwordLength characters, and
            // appending more would throw.
            var result = new StringBuilder(0, passwordLength);

            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
            {
                for (var i = 0; i < result.MaxCapacity; i++)
                {
                    rng.GetBytes(buffer);
                    uint value = BitConverter.ToUInt32(buffer, 0);
                    // Example with the full 77-character pool: a value of 1000 gives 1000 % 77 =
                    // 76, the last index, which is 'Z'.
                    result.Append(characters[(int)(value % (uint)characters.Length)]);
                }
            }

            return result.ToString();
        }

        #endregion Public Methods

        #region Private Consts

        private const string SpecialCharacters = @"~§#&{}$=%?-!_*+";
        private const string Numbers = @"0123456789";
        private const string LowerCaseCharacters = @"abcdefghijklmnopqrstuvwxyz";
        private const string UpperCaseCharacters = @"ABCDEFGHIJKLMNOPQRSTUVWXYZ";

        #endregion Private Consts
    }
}
