/*
 * Turns a G DATA web content control status into localized display text for one-way bindings.
 * Disabled and any unknown enum value both show the disabled text. Each of the two enabled modes
 * gets its own label, one for the user only and one for user and admin. A value that is not this
 * enum, null included, gives an empty string.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using DocuBoard.WPF.Resources;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus;

namespace DocuBoard.WPF.Views.AntivirusPolicyManagement.Converter
{
    public class GDataWebContentStatusToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            GDataWebContentControlStatus webContentControlStatus;
            // The pattern match also rejects null, so bindings without a value show nothing.
            if (value is GDataWebContentControlStatus modeVariable)
            {
                webContentControlStatus = modeVariable;
            }
            else
            {
                return string.Empty;
            }

            switch (webContentControlStatus)
            {
                case GDataWebContentControlStatus.Disabled: return LocalizedStrings.Deaktiviert;
                case GDataWebContentControlStatus.EnabledUserMode: return LocalizedStrings.GDataWebContentStatusToStringConverter_Convert_Aktiv_für_Benutzer;
                case GDataWebContentControlStatus.EnabledAdminMode: return LocalizedStrings.GDataWebContentStatusToStringConverter_Convert_Aktiv_für_Benutzer_und_Admin;
                // Undefined numeric enum values fall back to the disabled text rather than
                // throwing.
                default: return LocalizedStrings.Deaktiviert;
            }
        }

        /// <summary>
        /// Only a one-way display is supported, so a two-way binding throws here.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

    }
}
