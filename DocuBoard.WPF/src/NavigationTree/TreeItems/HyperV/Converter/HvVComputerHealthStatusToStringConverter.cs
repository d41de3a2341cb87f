using System;
using System.Windows.Data;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.HyperV.Converter
{
    /// <summary>
    /// Turns an integer VM health state into localized text for display; one-way only. Codes without text are shown as the number.
    /// </summary>
    public class HvVComputerHealthStatusToStringConverter: IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if(!(value is int val))
            {
                return value;
            }

            switch (val)
            {
                case 0:
                    return LocalizedStrings.BitlockerManagementViewModel_Load_Unbekannt;

                case 5:
                    return LocalizedStrings.PdfPreviewView_Ok;

                case 20:
                    return LocalizedStrings.Fehler;

                case 25:
                    return LocalizedStrings.EventLogEntryTypeConverter_Convert_Kritisch;

                default:
                    return val;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
