using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace DocuBoard.Common.Helper
{
    /// <summary>
    /// A short key for a set of values (an application's publisher, name and version, ...), the
    /// same for the same values in the same order.
    /// </summary>
    public static class DataObjectExtensions
    {
        public static string CreateHash(params string[] values)
        {
            return CreateHash((IEnumerable<object>)values);
        }

        public static string CreateHash(this IEnumerable<object> values)
        {
            var text = string.Join("|", values.Select(x => x?.ToString() ?? string.Empty));
            using (var sha = SHA256.Create())
            {
                return string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(x => x.ToString("x2")));
            }
        }
    }
}
