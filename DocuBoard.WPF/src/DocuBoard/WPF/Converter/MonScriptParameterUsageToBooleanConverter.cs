/*
 * Decides whether a named parameter appears in a script's text, for a multi-binding whose values
 * are the parameter name, the script and, optionally, the script type. Convert first screens out
 * unset and empty inputs. It then asks the shared cache, which falls back to Contains. Contains
 * tests, as a case-insensitive regex, each spelling that GetParameterNameCandidates yields.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Data;
using Bradefen.Interfaces.DocuBoard.MonScripts;
using DocuBoard.Common.Utilities;

namespace DocuBoard.WPF.Converter
{
    public class MonScriptParameterUsageToBooleanConverter : IMultiValueConverter
    {
        /// <summary>
        /// Static, so all converter instances share results; the key holds the name, the script
        /// text and the type, so an edited script never reuses an old answer.
        /// </summary>
        private static readonly LRUCache<Tuple<string, string, MonScriptType?>, bool> Cache = new LRUCache<Tuple<string, string, MonScriptType?>, bool>();

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // WPF may invoke the converter with zero values (e.g. when one DataTrigger's DateContext is null).
            if (values.Length < 2 || values[0] == DependencyProperty.UnsetValue || values[1] == DependencyProperty.UnsetValue)
            {
                return true;
            }

            if (values.Length == 0 || values[0] == null)
            {
                return true;
            }

            string parameterName = values[0].ToString();
            string script = values.Length > 1 ? values[1]?.ToString() : string.Empty;

            MonScriptType? scriptType = GetScriptType(values);

            // Unset inputs or a null name return true above, but an empty script or an empty name
            // returns false, and neither result is cached.
            if (string.IsNullOrEmpty(script))
            {
                return false;
            }
            if (string.IsNullOrEmpty(parameterName))
            {
                return false;
            }


            return Cache.GetOrAdd(new Tuple<string, string, MonScriptType?>(parameterName, script, scriptType),
                _ =>
                {
                    return Contains(script, parameterName, scriptType);
                });
        }

        private static MonScriptType? GetScriptType(object[] values)
        {
            if (values.Length < 3)
            {
                return null;
            }

            object scriptTypeValue = values[2];
            if (scriptTypeValue == null || scriptTypeValue == DependencyProperty.UnsetValue)
            {
                return null;
            }

            if (scriptTypeValue is MonScriptType currentType)
            {
                return currentType;
            }

            // Also accepts the type as text, such as "Script"; anything TryParse rejects becomes
            // null, and then no extra candidates are tried.
            if (Enum.TryParse(scriptTypeValue.ToString(), out MonScriptType parsedType))
            {
                return parsedType;
            }

            return null;
        }

        private static bool Contains(string script, string parameterName, MonScriptType? scriptType)
        {
            foreach (string candidate in GetParameterNameCandidates(parameterName, scriptType))
            {
                // Every candidate is escaped, so its characters match literally, and it must be
                // followed by a word boundary, with none required before it: "$Path" matches
                // "$Path = 1" but not "$PathName".
                string pattern = Regex.Escape(candidate) + @"\b";
                if (Regex.IsMatch(script, pattern, RegexOptions.IgnoreCase))
                {
                    return true;
                }
            }

            return false;
        }

        private static IEnumerable<string> GetParameterNameCandidates(string parameterName, MonScriptType? scriptType)
        {
            if (string.IsNullOrEmpty(parameterName))
            {
                yield break;
            }

            yield return parameterName;

            // Only for the Script type, a name starting with "$" also tries its bare form and a
            // third escaped spelling; a lone "$" yields only itself, since trimming leaves an
            // empty string.
            if (scriptType == MonScriptType.Script
                && parameterName.StartsWith("$", StringComparison.Ordinal))
            {
                string trimmed = parameterName.Substring(1);
                if (!string.IsNullOrEmpty(trimmed))
                {
                    yield return trimmed;
                    yield return "$" + trimmed + "{?";
                }
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
