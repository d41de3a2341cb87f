/*
 * Converts a MemoryArrayUse value to display text for one-way WPF bindings. Every listed member,
 * from Reserved through CacheMemory, maps to a localized resource string, with no nameof fallback
 * as in the location and error-correction converters. Values of other types or unlisted members
 * yield null, and ConvertBack always returns null.
 */
using Bradefen.Interfaces.Monitoring.Nable.Assets.MemoryArray;
using DocuBoard.WPF.Resources;
using System;
using System.Globalization;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Hardware.HardwareMemory.Converter
{
    public class UseToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Fails for null and for boxed values of any other type, which then return null.
            if (!(value is MemoryArrayUse))
            {
                return null;
            }

            switch ((MemoryArrayUse)value)
            {
                case MemoryArrayUse.Reserved:
                    return LocalizedStrings.DHCPReservationHostRootTreeItemViewModel_Columns_Reserviert;
                case MemoryArrayUse.Other:
                    return LocalizedStrings.PolicySettingsView_Andere;
                case MemoryArrayUse.Unknown:
                    return LocalizedStrings.BitlockerManagementViewModel_Load_Unbekannt;
                case MemoryArrayUse.SystemMemory:
                    return LocalizedStrings.Convert_SystemSpeicher;
                case MemoryArrayUse.VideoMemory:
                    return LocalizedStrings.Convert_VideoSpeicher;
                case MemoryArrayUse.FlashMemory:
                    return LocalizedStrings.UseToStringConverter_Convert_FlashSpeicher;
                case MemoryArrayUse.NonVolatileMemory:
                    return LocalizedStrings.UseToStringConverter_Convert_NichtflüchtigerSpeicher;
                case MemoryArrayUse.CacheMemory:
                    return LocalizedStrings.UseToStringConverter_Convert_CacheSpeicher;
                // Covers correctly typed values outside the eight listed members; the binding
                // target then receives null.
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
