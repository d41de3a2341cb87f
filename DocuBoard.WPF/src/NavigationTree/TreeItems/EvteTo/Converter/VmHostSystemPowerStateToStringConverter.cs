/*
 * Maps a host power state string to a localized label, and it reuses the same off and on resources
 * that VirtualMachinePowerStateToStringConverter uses for 0 and 1. Any other string is returned
 * unchanged, and the conversion cannot be reversed.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.EvteTo.Converter
{
    public class VmHostSystemPowerStateToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is string state))
            {
                return value;
            }

            // Matching is case-sensitive, so "PoweredOn" or "standby" skip every case and are
            // shown raw.
            switch (state)
            {
                case "poweredOff":
                    return LocalizedStrings.HvVComputerEnabledStateToStringConverter_Convert_Ausgeschaltet;
                case "poweredOn":
                    return LocalizedStrings.HvvSwitchtEnabledStateToStringConverter_Convert_Eingeschaltet;
                case "standBy":
                    return LocalizedStrings.VmHostSystemPowerStateToStringConverter_Convert_Standby;
                // Only the literal "unknown" gets this label, because a null value never reaches
                // the switch after the type pattern above.
                case "unknown":
                    return LocalizedStrings.BitlockerManagementViewModel_Load_Unbekannt;
                default:
                    return state;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
