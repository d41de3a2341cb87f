using System;
using System.IO;

namespace Zenvirix.MVVM.Util.Util.Extensions
{
    /// <summary>
    /// Defines an object hierarchy to validate strings.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// Removes all carriage returned and line breaks and replaces them with empty spaces.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string MakeOneLiner(this string input)
        {
            // Null passes through as null rather than throwing.
            if (input == null)
            {
                return null;
            }

            // Environment.NewLine is replaced first so that "\r\n" becomes one space; with the
            // single-character replacements alone, "a\r\nb" would become "a  b".
            input = input.Replace(Environment.NewLine, " ");
            input = input.Replace("\r", " ");
            input = input.Replace("\n", " ");

            return input;
        }

        /// <summary>
        /// Returns the initial value if it is not empty, otherwise returns the value of "substitute", which defaults to a dash.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="substitute"></param>
        /// <returns></returns>
        public static string Substitute(this string value, string substitute = "-")
        {
            // Whitespace-only text also counts as empty, so "  " returns the substitute.
            return string.IsNullOrWhiteSpace(value) ? substitute : value;
        }


        /// <summary>
        /// Determines if the source contains the specified value.
        /// </summary>
        /// <param name="source">The source to search within.</param>
        /// <param name="toCheck">the value to search with.</param>
        /// <param name="compare">The comparison method to use when comparing the strings. Defaults to InvariantIgnoreCase</param>
        /// <returns>True if the string is contained, otherwise false.</returns>
        public static bool Contains(this string source, string toCheck, StringComparison compare = StringComparison.InvariantCultureIgnoreCase)
        {
            // A null source makes the comparison null >= 0, which is false. An empty toCheck
            // matches at index 0, so it returns true.
            return source?.IndexOf(toCheck, compare) >= 0;
        }

        /// <summary>
        /// removes any invalid characters from the filename and returns it
        /// </summary>
        /// <param name="invalidFileName">invalid filename</param>
        /// <returns>valid filename</returns>
        public static string GetValidFileName(this string invalidFileName, string replaceWith = "")
        {
            char[] invalidFileNameChars = Path.GetInvalidFileNameChars();
            foreach (char invalidFileNameChar in invalidFileNameChars)
            {
                // Each invalid character is removed one at a time. A replaceWith that itself holds
                // invalid characters survives if they have already been handled.
                invalidFileName = invalidFileName.Replace(invalidFileNameChar.ToString(), replaceWith);
            }

            return invalidFileName;
        }
    }
}
