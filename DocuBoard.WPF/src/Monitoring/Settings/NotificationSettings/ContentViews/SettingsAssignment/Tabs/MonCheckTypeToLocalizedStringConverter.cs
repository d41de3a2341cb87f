/*
 * Turns a MonCheckType value into the localized check-type label used in WPF bindings. Convert
 * checks that the boxed value is a MonCheckType and returns one resource string per known type.
 * Unknown types, other values and null all give an empty string. ConvertBack throws, so bindings
 * must be one-way. Several cases reuse resource entries owned by other views, so rewording those
 * entries also changes the labels here.
 */
using System;
using System.Windows.Data;
using Bradefen.Interfaces.RMMMonitoring;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.ContentViews.SettingsAssignment.Tabs
{
    public class MonCheckTypeToLocalizedStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Null or a value that is not a MonCheckType skips the switch and returns an empty
            // string.
            if (value is MonCheckType type)
            {
                switch (type)
                {
                    case MonCheckType.Anwendung:
                        return LocalizedStrings.MonCheckTypeToLocalizedStringConverter_Convert_Anwendung;
                    case MonCheckType.Antivirus:
                        return LocalizedStrings.Antivirus;
                    case MonCheckType.Ereignisprotokoll:
                        // Reuses a resource key belonging to the tree item view, so a change to
                        // that text affects both places.
                        return LocalizedStrings.OtherActionsTreeItemView_Ereignisprotokoll;
                    case MonCheckType.Dateigröße:
                        return LocalizedStrings.Dateigröße;
                    case MonCheckType.Festplatte:
                        // Shares its resource key with the hard drive result details view.
                        return LocalizedStrings.HardDriveCheckOutputResultDetailsView_Festplatte;
                    case MonCheckType.HTTP:
                        return LocalizedStrings.MonCheckTypeToLocalizedStringConverter_Convert_HTTP;
                    case MonCheckType.Anmeldung_fehlgeschlagen:
                        return LocalizedStrings.MonCheckTypeToLocalizedStringConverter_Convert_AnmeldungFehlgeschlagen;
                    case MonCheckType.Patches:
                        return LocalizedStrings.Patches;
                    case MonCheckType.Leistung:
                        return LocalizedStrings.MonCheckTypeToLocalizedStringConverter_Convert_Leistung;
                    case MonCheckType.Ping:
                        return LocalizedStrings.Ping;
                    case MonCheckType.Dienste:
                        return LocalizedStrings.MonCheckTypeToLocalizedStringConverter_Convert_Dienste;
                    case MonCheckType.Backup:
                        return LocalizedStrings.Backup;
                    case MonCheckType.HyperV:
                        return LocalizedStrings.MonCheckTypeToLocalizedStringConverter_Convert_HyperV;
                    case MonCheckType.MSBackup:
                        return LocalizedStrings.MonCheckTypeToLocalizedStringConverter_Convert_MSBackup;
                    case MonCheckType.PowerShell:
                        return LocalizedStrings.MonCheckTypeToLocalizedStringConverter_Convert_PowerShell;
                    case MonCheckType.SMART:
                        return LocalizedStrings.MonCheckTypeToLocalizedStringConverter_Convert_SMART;
                    case MonCheckType.SNMP:
                        return LocalizedStrings.MonCheckTypeToLocalizedStringConverter_Convert_SNMP;
                    case MonCheckType.SQL:
                        // Shares its resource key with the monitoring shell view.
                        return LocalizedStrings.MonitoringShellView_SQL;
                    case MonCheckType.SSL:
                        return LocalizedStrings.SSL;
                    case MonCheckType.AnbieterGarantie:
                        return LocalizedStrings.MonCheckTypeToLocalizedStringConverter_Convert_AnbieterGarantie;
                    case MonCheckType.EvteTo:
                        return LocalizedStrings.MonCheckTypeToLocalizedStringConverter_Convert_EvteTo;
                    case MonCheckType.Realtime:
                        // Realtime has no key of its own and shows the agent dashboard's
                        // AgentDashboardView_LetzterKontakt text.
                        return LocalizedStrings.AgentDashboardView_LetzterKontakt;
                    case MonCheckType.Disk:
                        // Disk maps to a key ending in Speicher, which is separate from the
                        // Festplatte entry used above.
                        return LocalizedStrings.MonCheckTypeToLocalizedStringConverter_Convert_Speicher;
                    case MonCheckType.Health:
                        return LocalizedStrings.MonCheckTypeToLocalizedStringConverter_Convert_HealthChecks;
                    case MonCheckType.NetworkPing:
                        return LocalizedStrings.MonCheckTypeToLocalizedStringConverter_Convert_NetworkPing;
                    // UnbekannteCheckType falls through to default on purpose and, like any member
                    // without a case, renders blank.
                    case MonCheckType.UnbekannteCheckType:
                    default:
                        return string.Empty;
                }
            }

            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A TwoWay binding through this converter throws when the target value changes.
            throw new NotImplementedException();
        }
    }
}
