/*
 * Binding converter that maps a NotificationType to its localized display name, taken from the
 * matching LocalizedStrings entry for MonCheck and ActivityFeed. It returns VarNichtDefiniert for
 * any other value and for anything that is not a NotificationType, including null. ConvertBack
 * throws NotSupportedException, so the converter suits one-way bindings only.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.ContentViews.SettingsConfiguration
{
    public class NotificationTypeToLocalizedStringConverter : IValueConverter
    {
        #region methods

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is Bradefen.Interfaces.Monitoring.Notifications.NotificationType type)
            {
                switch (type)
                {
                    case Bradefen.Interfaces.Monitoring.Notifications.NotificationType.MonCheck:
                        return Resources.LocalizedStrings.NotificationTypeToLocalizedStringConverter_Convert_MonitoringErgebnisse;

                    case Bradefen.Interfaces.Monitoring.Notifications.NotificationType.ActivityFeed:
                        return Resources.LocalizedStrings.NotificationTypeToLocalizedStringConverter_Convert_Aktivitätsmeldung;

                    // Reached for enum members other than the two handled and for integers cast to
                    // NotificationType that name no member.
                    default:
                        return Resources.LocalizedStrings.VarNichtDefiniert;
                }
            }
            return Resources.LocalizedStrings.VarNichtDefiniert;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion methods
    }
}
