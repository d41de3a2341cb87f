/*
 * Turns a MemoryArrayLocation enum value into display text for WPF bindings. Convert first checks
 * the value's type, then a switch maps Other, Unknown and Reserved to localized resource strings
 * and each other listed member to its own identifier through nameof. Anything else yields null,
 * and ConvertBack always returns null, so the converter only serves one-way bindings.
 */
using Bradefen.Interfaces.Monitoring.Nable.Assets.MemoryArray;
using DocuBoard.WPF.Resources;
using System;
using System.Globalization;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Hardware.HardwareMemory.Converter
{
    public class LocationToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The pattern test fails for null and for any boxed value of another type, including a
            // plain integer, so those return null without reaching the switch.
            if (!(value is MemoryArrayLocation))
            {
                return null;
            }

            switch ((MemoryArrayLocation)value)
            {
                case MemoryArrayLocation.Other:
                    return LocalizedStrings.PolicySettingsView_Andere;
                case MemoryArrayLocation.Unknown:
                    return LocalizedStrings.BitlockerManagementViewModel_Load_Unbekannt;
                case MemoryArrayLocation.SystemBoard:
                    // nameof yields the member identifier at compile time, e.g. "SystemBoard", so
                    // these bus and board names are shown untranslated and follow any rename of
                    // the member.
                    return nameof(MemoryArrayLocation.SystemBoard);
                case MemoryArrayLocation.ISA:
                    return nameof(MemoryArrayLocation.ISA);
                case MemoryArrayLocation.EISA:
                    return nameof(MemoryArrayLocation.EISA);
                case MemoryArrayLocation.PCI:
                    return nameof(MemoryArrayLocation.PCI);
                case MemoryArrayLocation.MCA:
                    return nameof(MemoryArrayLocation.MCA);
                case MemoryArrayLocation.PCMCIA:
                    return nameof(MemoryArrayLocation.PCMCIA);
                case MemoryArrayLocation.ProprietaryAddInCard:
                    return nameof(MemoryArrayLocation.ProprietaryAddInCard);
                case MemoryArrayLocation.NuBus:
                    return nameof(MemoryArrayLocation.NuBus);
                case MemoryArrayLocation.PC98C20:
                    return nameof(MemoryArrayLocation.PC98C20);
                case MemoryArrayLocation.PC98C24:
                    return nameof(MemoryArrayLocation.PC98C24);
                case MemoryArrayLocation.PC98E:
                    return nameof(MemoryArrayLocation.PC98E);
                case MemoryArrayLocation.PC98LocalBus:
                    return nameof(MemoryArrayLocation.PC98LocalBus);
                case MemoryArrayLocation.Reserved:
                    return LocalizedStrings.DHCPReservationHostRootTreeItemViewModel_Columns_Reserviert;
                // Reached by a correctly typed value that matches no case, such as one cast from
                // an undefined number; it returns null just like a wrong type does.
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
