/*
 * Converts a MemoryArrayMemoryErrorCorrection value to display text for one-way WPF bindings.
 * Reserved, Other, Unknown and None map to localized resource strings, while Parity, SingleBitECC,
 * MultiBitECC and CRC are shown as their member identifiers through nameof. Values of another type
 * or an unlisted member give null, and ConvertBack always returns null.
 */
using Bradefen.Interfaces.Monitoring.Nable.Assets.MemoryArray;
using DocuBoard.WPF.Resources;
using System;
using System.Globalization;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Hardware.HardwareMemory.Converter
{
    public class MemoryErrorCorrectionToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null, or any other boxed type including the enum's underlying integer, fails this
            // test and returns null.
            if (!(value is MemoryArrayMemoryErrorCorrection))
            {
                return null;
            }

            switch ((MemoryArrayMemoryErrorCorrection)value)
            {
                case MemoryArrayMemoryErrorCorrection.Reserved:
                    return LocalizedStrings.DHCPReservationHostRootTreeItemViewModel_Columns_Reserviert;
                case MemoryArrayMemoryErrorCorrection.Other:
                    return LocalizedStrings.PolicySettingsView_Andere;
                case MemoryArrayMemoryErrorCorrection.Unknown:
                    return LocalizedStrings.BitlockerManagementViewModel_Load_Unbekannt;
                case MemoryArrayMemoryErrorCorrection.None:
                    return LocalizedStrings.ChecklistWorkplanViewModel_Keine;
                case MemoryArrayMemoryErrorCorrection.Parity:
                    return nameof(MemoryArrayMemoryErrorCorrection.Parity);
                case MemoryArrayMemoryErrorCorrection.SingleBitECC:
                    return nameof(MemoryArrayMemoryErrorCorrection.SingleBitECC);
                case MemoryArrayMemoryErrorCorrection.MultiBitECC:
                    return nameof(MemoryArrayMemoryErrorCorrection.MultiBitECC);
                case MemoryArrayMemoryErrorCorrection.CRC:
                    return nameof(MemoryArrayMemoryErrorCorrection.CRC);
                // A correctly typed value outside the eight listed members, e.g. one cast from an
                // undefined number, also yields null.
                default:
                    return null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
