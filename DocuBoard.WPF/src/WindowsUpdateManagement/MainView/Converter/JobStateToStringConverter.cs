/*
 * Turns an installation job state into a localized display string for WPF bindings, in one
 * direction only.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Bradefen.Interfaces.DocuBoard.Device;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.Converter;

public class JobStateToStringConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // Null or non-enum values skip the switch and fall through to the empty result.
        if (value is UpdateInstallationJobStateEnum state)
        {
            switch (state)
            {
                case UpdateInstallationJobStateEnum.Pending:
                    return LocalizedStrings
                        .SpecialProductSettingsViewModel_CreateChartForSelectedUpdate_InstallationAusstehend;
                case UpdateInstallationJobStateEnum.Failed:
                    return LocalizedStrings.JobStateToStringConverter_Convert_FehlerBeiDerInstallation;
                case UpdateInstallationJobStateEnum.Installed:
                    return LocalizedStrings.JobStateToStringConverter_Convert_InstallationDurchgeführt;
            }
        }

        // Also reached for enum states other than Pending, Failed and Installed.
        return string.Empty;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // Conversion back is unsupported, so bindings using this converter must be one-way.
        throw new NotSupportedException();
    }
}
