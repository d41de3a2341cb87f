/*
 * Multi-value converter that chooses a brush for one license entry. values[0] must be a boxed int
 * index and values[1] an EulaVersion array. TrueColor is returned only when the entry at that
 * index has Accepted set to true. An empty or null array, an index past the end, a null entry, or
 * Accepted null or false all give FalseColor. Converting back is not supported.
 */
using System;
using System.Windows.Data;
using System.Windows.Media;
using DocuBoard.BL.VariableWizard.WizardData.Deployment.Eula;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.EulaAcceptment
{
    public class EulaAcceptedToColorConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // These casts run outside the try block, so bindings must supply the int and the array
            // in this order.
            int number = (int)values[0];
            EulaVersion[] eulaVersions = (EulaVersion[])values[1];
            if (eulaVersions == null || eulaVersions.Length == 0)
            {
                return FalseColor;
            }
            // For example, with 2 entries and index 2, the index is past the end and FalseColor is
            // returned.
            if (number >= eulaVersions.Length || eulaVersions[number] == null || eulaVersions[number].Accepted == null)
            {
                return FalseColor;
            }

            try
            {
                var accepted = eulaVersions[number].Accepted;

                if (accepted == true)
                {
                    return TrueColor;
                }

                return FalseColor;

            }
            catch (Exception ex)
            {
                return FalseColor;
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Both brushes have setters, so XAML can replace these default colors.
        /// </summary>
        public SolidColorBrush TrueColor { get; set; } = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#1c5e14"));

        public SolidColorBrush FalseColor { get; set; } = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#B02332"));
    }
}
