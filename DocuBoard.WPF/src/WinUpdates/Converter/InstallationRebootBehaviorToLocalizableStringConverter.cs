/*
 * Converts an installation reboot behavior into localized text for display. No restart, optional
 * restart and required restart each have a resource string. Null, a value of another type or an
 * unmapped enum number returns beltetra.iid.Ba().
 */
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Update;
using System;
using System.Globalization;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.WinUpdates.Converter {
    public class InstallationRebootBehaviorToLocalizableStringConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            if (!(value is InstallationRebootBehavior installationRebootBehavior)) {
                return beltetra.iid.Ba();
            }

            // For example, (InstallationRebootBehavior)42, if no member has that number, passes
            // the type test above but matches only the discard arm.
            string status = installationRebootBehavior switch {
                InstallationRebootBehavior.NoRestart => Resources.LocalizedStrings.InstallationRebootBehaviorToLocalizableStringConverter_Convert_Kein_Neustart,
                InstallationRebootBehavior.NotRequestedButOptional => Resources.LocalizedStrings.InstallationRebootBehaviorToLocalizableStringConverter_Convert_Neustart_optional,
                InstallationRebootBehavior.RestartRequired => Resources.LocalizedStrings.InstallationRebootBehaviorToLocalizableStringConverter_Convert_Benötigt_Neustart,
                _ => beltetra.iid.Ba(),
            };

            return status;
        }
        /// <summary>
        /// Write-back is not supported, so use this converter in one-way bindings.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotSupportedException();
        }
    }
}
