/*
 * Turns a WindowsUpdateJobState into localized display text for one-way WPF bindings. Convert
 * picks a LocalizedStrings entry for each known state. Any other input, including null, gives an
 * empty string. ConvertBack always throws.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.WinUpdates.Converter;

public class WindowsUpdateJobStateToLocalizableStringConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // The type pattern rejects null and any value that is not this enum, so the bound text
        // shows blank instead of an error.
        if (value is not WindowsUpdateJobState state)
        {
            return "";
        }

        // Only Canceled, Created, Error and Successful have text. Any other member, or an unnamed
        // numeric value cast to the enum, falls to the discard arm and gives "".
        return state switch
        {
            WindowsUpdateJobState.Canceled => LocalizedStrings.WindowsUpdateJobStateToLocalizableStringConverter_Convert_Abgebrochen,
            WindowsUpdateJobState.Created => LocalizedStrings.WindowsUpdateJobStateToLocalizableStringConverter_Convert_Erstellt,
            WindowsUpdateJobState.Error => LocalizedStrings.WindowsUpdateJobStateToLocalizableStringConverter_Convert_Error,
            WindowsUpdateJobState.Successful => LocalizedStrings.WindowsUpdateJobStateToLocalizableStringConverter_Convert_Erfolgreich,
            _ => ""
        };
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // A binding that tries to write text back into the state gets this exception, so bind in
        // one direction only.
        throw new NotSupportedException();
    }
}
