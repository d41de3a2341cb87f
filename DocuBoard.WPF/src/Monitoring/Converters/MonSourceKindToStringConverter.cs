/*
 * One-way converter that turns a MonSourceKind into display text. Most kinds map to localized
 * strings. Firewall and Alerting show their enum names unchanged. Any value that is not a
 * MonSourceKind, including null, throws an exception instead of falling back to a default text.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ActivityFeed;
using Microsoft.SqlServer.Management.Common;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.Monitoring.Converters
{
    public class MonSourceKindToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            MonSourceKind monKind;

            // The message names the incoming runtime type, or is blank for null.
            if (value is MonSourceKind)
                monKind = (MonSourceKind)value;
            else
                throw new InvalidArgumentException($@"There is no converter for {value?.GetType()}.");

            switch (monKind)
            {
                case MonSourceKind.Monitoring:  return LocalizedStrings.MonSourceKindToStringConverter_Convert_Monitoring;
                case MonSourceKind.Antivirus:   return LocalizedStrings.MonActivityKind_Antivirus;
                case MonSourceKind.Backup:      return LocalizedStrings.MonActivityKind_Backup;
                // These two kinds are shown by their enum names, so the text is the same in every
                // language.
                case MonSourceKind.Firewall:    return monKind.ToString();
                case MonSourceKind.Alerting:    return monKind.ToString();
                case MonSourceKind.Inventory:   return LocalizedStrings.MonActivityKind_Inventory;
                case MonSourceKind.Security:    return LocalizedStrings.MonActivityKind_Security;
                case MonSourceKind.PatchManagement: return LocalizedStrings.MonActivityKind_Patch_Management;
                // A value outside the listed cases, such as an undefined integer cast to the enum,
                // throws.
                default: throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// One-way only; converting back throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
