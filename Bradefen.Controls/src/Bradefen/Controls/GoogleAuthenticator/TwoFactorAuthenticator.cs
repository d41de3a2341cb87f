using System;
using System.Text;

namespace Bradefen.Controls.GoogleAuthenticator
{
    /// <summary>
    /// Key URI for authenticator apps (otpauth://totp, RFC 6238 defaults: SHA1, 6 digits, 30 s).
    /// </summary>
    public static class TwoFactorAuthenticator
    {
        private const string Issuer = "Bradefen";

        /// <summary>
        /// The secret in the link is the Base32 form of the key's UTF-8 bytes, without padding.
        /// </summary>
        public static string GenerateInitializationUrl(string accountName, string key)
        {
            string secret = Base32.Encode(Encoding.UTF8.GetBytes(key)).TrimEnd('=');
            string label = Uri.EscapeDataString(Issuer + ":" + accountName);
            return $"otpauth://totp/{label}?secret={secret}&issuer={Uri.EscapeDataString(Issuer)}";
        }
    }
}
