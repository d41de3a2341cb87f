/*
 * Turns an auto-approval setting into display text for WPF bindings. Each of the three mapped
 * values gets its own localized resource string. Anything else yields the result of
 * beltetra.iid.Ba(): null, a value of another type, or an enum number outside those cases. The
 * conversion runs in one direction only.
 */
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy;
using System;
using System.Globalization;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.WinUpdates.Converter {
    public class AutoApprovalSettingsToLocalizableStringConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            if (!(value is AutoApprovalSettings autoApprovalSetting)) {
                return beltetra.iid.Ba();
            }

            switch (autoApprovalSetting) {
                case AutoApprovalSettings.Allow:
                    return Resources.LocalizedStrings.AutoApprovalSettingsToLocalizableStringConverter_Convert_Zulassen;
                case AutoApprovalSettings.Manually:
                    return Resources.LocalizedStrings.AutoApprovalSettingsToLocalizableStringConverter_Convert_Manuell;
                case AutoApprovalSettings.Ignore:
                    return Resources.LocalizedStrings.AutoApprovalSettingsToLocalizableStringConverter_Convert_Ignorieren;
                default:
                    return beltetra.iid.Ba();
            }
        }
        /// <summary>
        /// Throws on any write-back, so bindings must use this converter one-way.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotSupportedException();
        }
    }
}
