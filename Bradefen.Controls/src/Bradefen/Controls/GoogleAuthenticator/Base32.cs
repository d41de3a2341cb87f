using System.Text;

namespace Bradefen.Controls.GoogleAuthenticator
{
    /// <summary>
    /// Base32 as RFC 4648 writes it (alphabet A-Z, 2-7, '=' padding to whole 8-character blocks).
    /// </summary>
    public static class Base32
    {
        private const string Alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567";

        public static string Encode(byte[] data)
        {
            var builder = new StringBuilder((data.Length + 4) / 5 * 8);
            int buffer = 0;
            int bits = 0;
            foreach (byte value in data)
            {
                buffer = (buffer << 8) | value;
                bits += 8;
                while (bits >= 5)
                {
                    bits -= 5;
                    builder.Append(Alphabet[(buffer >> bits) & 31]);
                }
            }

            if (bits > 0)
                builder.Append(Alphabet[(buffer << (5 - bits)) & 31]);
            while (builder.Length % 8 != 0)
                builder.Append('=');
            return builder.ToString();
        }
    }
}
