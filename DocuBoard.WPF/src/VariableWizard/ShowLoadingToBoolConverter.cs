using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.VariableWizard
{
    /// <summary>
    /// Zeigt Laden an, falls das erste Element true ist oder ein anderes wert als zwei angegebene true liefert
    /// </summary>
    public class ShowLoadingToBoolConverter : IMultiValueConverter
    {
        /// <summary>
        /// values[0] is the loading flag; values[1] and values[2] are compared, and any difference
        /// also means loading.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Unbound or missing input shows loading rather than hiding it.
            if (values == null || values[0] == DependencyProperty.UnsetValue)
            {
                return true;
            }

            if ((bool)values[0])
            {
                return true;
            }

            // Equals is called on values[1], so at least three values are expected and values[1]
            // must not be null.
            if (!values[1].Equals(values[2]))
            {
                return true;
            }
            return false;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
