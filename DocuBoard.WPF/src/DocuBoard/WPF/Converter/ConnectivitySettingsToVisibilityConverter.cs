using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace DocuBoard.WPF.Converter
{
    public class ConnectivitySettingsToVisibilityConverter : IMultiValueConverter
    {
        /// <summary>
        ///     Wandelt das Ergebnis in ein Visibility Objekt um, sonst in ein bool
        /// </summary>
        public bool ConvertToBool { get; set; }

        /// <summary>
        ///     Konvertier das Parameter zu ein Array, welches die zulässigen Werte für den ersten Wert
        ///     enthält. Wenn der erste Wert ein Wert aus dem Array ist und die Einstellungen nicht ungültig sind,
        ///     wird <see cref="Visibility.Visible" /> zurückgegeben, sonst <see cref="Visibility.Collapsed" />
        /// </summary>
        /// <param name="values">Verbindungsart als Zeichenkette und optional, ob die Einstellungen gültig sind.</param>
        /// <param name="targetType">Zieltype, Visibility.</param>
        /// <param name="parameter">
        ///     Eine mit Pipe getrennte Zeichenkette. In der Liste müssen die gültigen Zielwerte sein
        /// </param>
        /// <param name="culture">Culture.</param>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            bool? hasValidSettings = null;
            // values[0] must be the connectivity type string; anything else hides the element.
            if (values[0] is not string connectivityType)
            {
                return ConvertToBool ? false : Visibility.Collapsed;
            }

            // values[1] must exist, or indexing throws; a non-bool there leaves validity unknown
            // and does not hide.
            if (values[1] is bool isValidValue)
            {
                hasValidSettings = isValidValue;
            }

            // Example: parameter "Direct|Proxy" allows "Direct" and "Proxy"; a missing parameter
            // makes Split throw.
            var allowedValue = ((string)parameter).Split(new[] { '|' });

            // Only an explicit false hides; unknown validity still shows.
            if (hasValidSettings == false)
            {
                return ConvertToBool ? false : Visibility.Collapsed;
            }

            // Split always returns at least one element, so this branch is always taken.
            if (allowedValue.Length > 0)
            {
                return ConvertToBool
                    ? allowedValue.Contains(connectivityType)
                    : allowedValue.Contains(connectivityType)
                        ? Visibility.Visible
                        : Visibility.Collapsed;
            }

            return ConvertToBool ? false : Visibility.Collapsed;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
