/*
 * Maps each member of CustomerDevicesFilterEnum that has a case here to its localized label for
 * display, and returns beltetra.iid.Ba() for anything else. The mapping is one-way: ConvertBack
 * throws, so the converter suits only bindings that read from the source. Adding a member to the
 * enum needs its own case and resource entry here; otherwise that member displays the fallback.
 */
using Bradefen.Interfaces.Monitoring.Inventories;
using DocuBoard.WPF.Resources;
using System;
using System.Globalization;
using System.Windows.Data;

namespace DocuBoard.WPF.Converter
{
    public class CustomerDevicesFilterEnumToTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null or non-enum value, such as a string, skips the switch and gets the fallback.
            if (value is CustomerDevicesFilterEnum)
            {
                switch ((CustomerDevicesFilterEnum)value)
                {
                    case CustomerDevicesFilterEnum.DeviceName: { return LocalizedStrings.CustomerDevicesFilterEnumtoTextConverter_Devicename; }
                    case CustomerDevicesFilterEnum.Manufacturer: { return LocalizedStrings.CustomerDevicesFilterEnumtoTextConverter_Manufacturer; }
                    case CustomerDevicesFilterEnum.User: { return LocalizedStrings.CustomerDevicesFilterEnumtoTextConverter_User; }
                    case CustomerDevicesFilterEnum.AntivirusProgram: { return LocalizedStrings.CustomerDevicesFilterEnumtoTextConverter_Antivirus; }
                    case CustomerDevicesFilterEnum.CPU: { return LocalizedStrings.CustomerDevicesFilterEnumtoTextConverter_CPU; }
                    case CustomerDevicesFilterEnum.GPU: { return LocalizedStrings.CustomerDevicesFilterEnumtoTextConverter_GPU; }
                    case CustomerDevicesFilterEnum.OSVersion: { return LocalizedStrings.CustomerDevicesFilterEnumtoTextConverter_OSVersion; }
                    case CustomerDevicesFilterEnum.RAM: { return LocalizedStrings.CustomerDevicesFilterEnumtoTextConverter_RAM; }
                    case CustomerDevicesFilterEnum.Model: return LocalizedStrings.CustomerDevicesFilterEnumToTextConverter_Model;
                    case CustomerDevicesFilterEnum.InstallationDate: return LocalizedStrings.CustomerDevicesFilterEnumToTextConverter_InstallationDate;
                    case CustomerDevicesFilterEnum.Windows11Upgrade: { return LocalizedStrings.CustomerDevicesFilterEnumtoTextConverter_Windows11Upgrade; }
                    // Members without a case reach this fallback, for example an integer cast to
                    // the enum that names no member.
                    default: return beltetra.iid.Ba();
                }
            }
            else
            {
                return beltetra.iid.Ba();
            }
        }

        public object? ConvertBack(object? value, Type? targetType, object? parameter, CultureInfo? culture)
        {
            throw new NotSupportedException();
        }
    }
}
