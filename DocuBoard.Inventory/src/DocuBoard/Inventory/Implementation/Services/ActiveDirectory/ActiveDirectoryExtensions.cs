using System.DirectoryServices;
using System.DirectoryServices.ActiveDirectory;
using System.Globalization;
using System.Text;

namespace DocuBoard.Inventory.Implementation.Services.ActiveDirectory
{
    /// <summary>
    /// Escaping of names for LDAP search filters, and the NetBIOS name of a domain.
    /// </summary>
    public static class ActiveDirectoryExtensions
    {
        /// <summary>
        /// Escapes the characters that carry meaning in an LDAP search filter (\ * ( ) and NUL) as
        /// \xx hex codes, so the value can be put into a filter as a literal.
        /// </summary>
        public static string AddLdapEscapeCharacter(this string value)
        {
            if (value == null)
            {
                return null;
            }

            var builder = new StringBuilder(value.Length);
            foreach (char character in value)
            {
                switch (character)
                {
                    case '\\': builder.Append(@"\5c"); break;
                    case '*': builder.Append(@"\2a"); break;
                    case '(': builder.Append(@"\28"); break;
                    case ')': builder.Append(@"\29"); break;
                    case '\0': builder.Append(@"\00"); break;
                    default: builder.Append(character); break;
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// Undoes LDAP escaping: a backslash followed by two hex digits becomes that character, a
        /// backslash before any other character (as in "Foo\,Bar") is dropped. A backslash at the
        /// very end stays.
        /// </summary>
        public static string RemoveLdapEscapeCharacter(this string value)
        {
            if (value == null)
            {
                return null;
            }

            var builder = new StringBuilder(value.Length);
            for (int i = 0; i < value.Length; i++)
            {
                char character = value[i];
                if (character != '\\' || i + 1 >= value.Length)
                {
                    builder.Append(character);
                    continue;
                }

                if (i + 2 < value.Length
                    && int.TryParse(value.Substring(i + 1, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out int code))
                {
                    builder.Append((char)code);
                    i += 2;
                }
                else
                {
                    builder.Append(value[i + 1]);
                    i++;
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// The value of the first part of a distinguished name: "Sales" for
        /// "OU=Sales,DC=example,DC=com". A text without "=" comes back whole.
        /// </summary>
        public static string GetNameFromDistinguishedName(this string distinguishedName)
        {
            if (distinguishedName == null)
            {
                return null;
            }

            string firstPart = distinguishedName.Split(',')[0];
            int separator = firstPart.IndexOf('=');
            return separator < 0 ? firstPart.Trim() : firstPart.Substring(separator + 1).Trim();
        }

        /// <summary>
        /// Reads the NetBIOS name of the domain from its crossRef entry in the configuration
        /// partition; null when the entry has none.
        /// </summary>
        public static string GetNetbiosName(this Domain domain)
        {
            using (DirectoryEntry domainEntry = domain.GetDirectoryEntry())
            using (var rootDse = new DirectoryEntry($"LDAP://{domain.Name}/RootDSE"))
            {
                string namingContext = domainEntry.Properties["distinguishedName"].Value as string;
                string configurationNamingContext = rootDse.Properties["configurationNamingContext"].Value as string;
                using (var partitions = new DirectoryEntry($"LDAP://{domain.Name}/CN=Partitions,{configurationNamingContext}"))
                using (var searcher = new DirectorySearcher(partitions, $"(&(objectCategory=crossRef)(nCName={namingContext.AddLdapEscapeCharacter()}))", new[] { "nETBIOSName" }))
                {
                    SearchResult result = searcher.FindOne();
                    if (result == null || result.Properties["nETBIOSName"].Count == 0)
                    {
                        return null;
                    }
                    return result.Properties["nETBIOSName"][0] as string;
                }
            }
        }
    }
}
