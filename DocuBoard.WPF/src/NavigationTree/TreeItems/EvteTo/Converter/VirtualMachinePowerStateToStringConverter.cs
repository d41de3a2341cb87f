/*
 * Turns an integer virtual machine power state into a localized display string for a WPF binding.
 * Values 0, 1 and 2 map to resource strings, and anything else, including non-integers and null,
 * passes through unchanged.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.EvteTo.Converter
{
    public class VirtualMachinePowerStateToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a boxed int matches this pattern, so a long or a string holding the same number
            // is returned as-is.
            if (!(value is int virtualMachinePowerState))
            {
                return value;
            }

            switch (virtualMachinePowerState)
            {
                case 0:
                    return LocalizedStrings.HvVComputerEnabledStateToStringConverter_Convert_Ausgeschaltet;
                case 1:
                    return LocalizedStrings.HvvSwitchtEnabledStateToStringConverter_Convert_Eingeschaltet;
                case 2:
                    return LocalizedStrings.HvVComputerEnabledStateToStringConverter_Convert_Angehalten;
                default:
                    // For example, 5 comes back as the boxed int 5, so the cell shows the raw
                    // number instead of a label.
                    return virtualMachinePowerState;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // There is no reverse mapping, so any write-back yields null.
            return null;
        }
    }
}
