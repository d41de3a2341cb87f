/*
 * Turns an update installation source string into display text. A non-string value gives the
 * NichtVerfügbar text. A string containing the configured feed URL gives the Standard text. Any
 * other string is shown unchanged.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using DocuBoard.WPF.Resources;
using ApplicationSettings = TaldaLia.Bradefen.WebServices.Entities.WindowsUpdateClientConfiguration.Policy.ApplicationSettings;

namespace DocuBoard.WPF.Views.WinUpdates.Converter;

public class WuInstallationSourceConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is not string inputSource)
        {
            return LocalizedStrings.NichtVerfügbar;
        }

        // String.Contains is an ordinal, case-sensitive substring test, so the feed URL with extra
        // path text still counts as standard, but a differently cased URL is shown raw.
        if (!inputSource.Contains(ApplicationSettings.UPDATE_SERVER_FEED_URL))
        {
            return inputSource;
        }

        return LocalizedStrings.WuInstallationSourceConverter_Convert_Standard;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
