/*
 * Shows an installation setting as localized text. Direct and time-dependent installation are the
 * two mapped cases, and beltetra.iid.Ba() is the result for anything else.
 */
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy;
using System;
using System.Globalization;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.WinUpdates.Converter {
    public class InstallationSettingToLocalizableStringConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            // Returning early here keeps null or mistyped binding values away from the switch
            // expression below.
            if (!(value is InstallationSetting installationSetting)) {
                return beltetra.iid.Ba();
            }

            var colorString = installationSetting switch {
                InstallationSetting.Direct => Resources.LocalizedStrings.InstallationSettingToLocalizableStringConverter_Convert_Sofortige_Installation,
                InstallationSetting.Time => Resources.LocalizedStrings.InstallationSettingToLocalizableStringConverter_Convert_Zeitabhängige_Installation,
                _ => beltetra.iid.Ba(),
            };
            return colorString;
        }
        /// <summary>
        /// Only source-to-target conversion exists; a two-way binding would reach this throw.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotSupportedException();
        }
    }
}
