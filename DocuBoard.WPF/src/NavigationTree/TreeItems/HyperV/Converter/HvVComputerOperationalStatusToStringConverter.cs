using System;
using System.Windows.Data;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.HyperV.Converter
{
    /// <summary>
    /// Turns an integer VM operational status into localized text for display; one-way only. Codes without text are shown as the number.
    /// </summary>
    public class HvVComputerOperationalStatusToStringConverter: IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if(!(value is int val))
            {
                return value;
            }

            switch (val)
            {
                case 2:
                    return LocalizedStrings.PdfPreviewView_Ok;

                case 3:
                    return LocalizedStrings.HvVComputerOperationalStatusToStringConverter_Convert_Beeinträchtigt;

                case 5:
                    return LocalizedStrings.HvVComputerOperationalStatusToStringConverter_Convert_VoraussichtlicherAusfall;

                case 10:
                    return LocalizedStrings.HvVComputerOperationalStatusToStringConverter_Convert_Gestoppt;

                case 11:
                    return LocalizedStrings.HvVComputerOperationalStatusToStringConverter_Convert_ImDienst;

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
