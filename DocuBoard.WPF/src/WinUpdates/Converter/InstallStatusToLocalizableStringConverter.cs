/*
 * Maps a Windows update install state to localized display text for WPF bindings. Installed,
 * installing, not installed and no longer available each pick their own resource string, and all
 * other input yields beltetra.iid.Ba(). The converter is one-way; ConvertBack throws on every
 * call.
 */
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Update;
using System;
using System.Globalization;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.WinUpdates.Converter {
    public class InstallStatusToLocalizableStringConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            // The culture, target type and parameter arguments are never read, so the language of
            // the result depends only on what Resources.LocalizedStrings returns.
            if (!(value is WindowsUpdateInstallState installState)) {
                return beltetra.iid.Ba();
            }

            string status = installState switch {
                WindowsUpdateInstallState.Installed => Resources.LocalizedStrings.InstallStatusToLocalizableStringConverter_Convert_Installiert,
                WindowsUpdateInstallState.Installing => Resources.LocalizedStrings.InstallStatusToLocalizableStringConverter_Convert_Wird_gerade_installiert,
                WindowsUpdateInstallState.NotInstalled => Resources.LocalizedStrings.InstallStatusToLocalizableStringConverter_Convert_Nicht_installiert,
                WindowsUpdateInstallState.NoLongerAvailable => Resources.LocalizedStrings.InstallStatusToLocalizableStringConverter_Convert_Nicht_mehr_verfügbar,
                _ => beltetra.iid.Ba(),
            };

            return status;
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotSupportedException();
        }
    }
}
