/*
 * Turns a NotificationType into a block of localized variable labels for display: an optional
 * helpdesk label line, then the label set for MonCheck or ActivityFeed. Convert builds the prefix
 * from the binding parameter and then picks the label set by type. The two static helpers pass
 * Environment.NewLine as argument {0} to string.Format, so any {0} in the resource text becomes a
 * line break, and other code can call them without a binding. ConvertBack throws
 * NotSupportedException.
 */
using Bradefen.Interfaces.Monitoring.Notifications;
using DocuBoard.WPF.Resources;
using System;
using System.Globalization;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.ContentViews.SettingsConfiguration.Converter
{
    public class NotificationTypeToVisebilityConverter : IValueConverter
    {
        #region methods

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Also the result when the value is not a NotificationType, including null.
            string result = LocalizedStrings.VarNichtDefiniert;
            if (value is NotificationType type)
            {
                // Only a boxed bool counts here: a ConverterParameter written as plain text in
                // XAML arrives as a string, fails the pattern and adds no helpdesk line.
                if (parameter is bool isHelpdesk)
                {
                    if (isHelpdesk)
                    {
                        result = LocalizedStrings.LabelVariable_Helpdesk + Environment.NewLine;
                    }
                }
                switch (type)
                {
                    case (NotificationType.MonCheck):
                        return $"{result}{MonitoringChecksParam(true)}";
                    case (NotificationType.ActivityFeed):
                        return $"{result}{ActivityFeedParam(true)}";
                    // Any other enum value returns the undefined text alone, without the helpdesk
                    // prefix.
                    default:
                        return LocalizedStrings.VarNichtDefiniert;
                }
            }
            return LocalizedStrings.VarNichtDefiniert;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Gives the same text for true and false, because isHelpdesk is not read.
        /// </summary>
        public static string MonitoringChecksParam(bool isHelpdesk)
        {
            return string.Format(LocalizedStrings.LabelVariable_SenderEmpfängerBetreffText, Environment.NewLine);
        }

        public static string ActivityFeedParam(bool isHelpdesk)
        {
            return string.Format(LocalizedStrings.LabelVariable_BetreiberAktivitätsmeldung0KundeKundennummerKundenbetreuerKundentrennbezeichnungKundenstatusNotfallkontaktKundenRSPKundenTel, Environment.NewLine);
        }

        #endregion methods
    }
}
