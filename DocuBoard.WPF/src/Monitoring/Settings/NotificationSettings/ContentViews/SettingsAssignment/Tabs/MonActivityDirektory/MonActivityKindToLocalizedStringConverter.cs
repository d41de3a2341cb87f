/*
 * Turns a MonActivityKind value into the localized label used in WPF bindings. Convert checks that
 * the boxed value is a MonActivityKind and maps each known kind to one resource string. Any other
 * input gives an empty string. ConvertBack throws, so this converter only works in one-way
 * bindings.
 */
using System;
using System.Windows.Data;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ActivityFeed;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.ContentViews.SettingsAssignment.Tabs.MonActivityDirektory
{
    public class MonActivityKindToLocalizedStringConverter :IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null value or a value of any other type skips the switch and reaches the
            // empty-string return at the end.
            if (value is MonActivityKind i)
            {
                switch (i)
                {
                    case MonActivityKind.CheckExecution:

                        return LocalizedStrings.MonActivityKind_CheckExecution;

                    case MonActivityKind.Development:
                        return LocalizedStrings.MonActivityKind_Development;

                    case MonActivityKind.DirectNowSession:
                        return LocalizedStrings.MonActivityKind_DirectNowSession;

                    case MonActivityKind.Inventory:
                        return LocalizedStrings.MonActivityKind_Inventory;
                    case MonActivityKind.Monitoring:
                        return LocalizedStrings.MonActivityKind_Monitoring;
                    case MonActivityKind.Patch_Management:
                        return LocalizedStrings.MonActivityKind_Patch_Management;
                    case MonActivityKind.Security:
                        return LocalizedStrings.MonActivityKind_Security;
                    case MonActivityKind.SupRemo:
                        return LocalizedStrings.MonActivityKind_SupRemo;
                    case MonActivityKind.CheckEdit:
                        return LocalizedStrings.MonActivityKind_CheckEdit;
                    case MonActivityKind.Added:
                        // Added, Deleted, Edit and BulkSettingsChange take resource keys named
                        // after converters rather than the MonActivityKind_ prefix, so renaming
                        // those resources must keep these references in step.
                        return LocalizedStrings.MonActivityKindToLocalizedStringConverter_Add_;
                    case MonActivityKind.Deleted:
                        return LocalizedStrings.MonActivityKindToLocalizedStringConverter_Deleted;
                    case MonActivityKind.Edit:
                        return LocalizedStrings.MonActivityKindToLocalizedStringConverter_Edit;
                    case MonActivityKind.BulkSettingsChange:
                        return LocalizedStrings.MonActivityKindToStringConverter_SettingsChange;
                    // A kind with no case here, including any member added to the enum later,
                    // shows a blank label rather than throwing.
                    default:
                        return string.Empty;
                }
            }

            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A TwoWay binding using this converter throws as soon as the target pushes a value
            // back.
            throw new NotImplementedException();
        }
    }
}
