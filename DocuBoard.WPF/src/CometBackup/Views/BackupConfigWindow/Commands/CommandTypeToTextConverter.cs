/*
 * Turns a CommandType into display text for bindings. The three known values map to their own
 * LocalizedStrings resources, and anything else, including null or a value of another type, maps
 * to the CommandType_Other resource. Conversion is one-way; ConvertBack throws
 * NotSupportedException.
 */
using System;
using System.Globalization;
using DocuBoard.WPF.Resources;
using static DocuBoard.WPF.Views.CometBackup.Resources.CometBackupResources;

namespace DocuBoard.WPF.Views.CometBackup.Views.BackupConfigWindow.Commands
{
    public class CommandTypeToTextConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            CommandType commandType;

            // Checking the type first lets a null or unrelated binding value fall through to the
            // generic text instead of failing on a cast.
            if (value is CommandType valueCommandType)
            {
                commandType = valueCommandType;
            }
            else
            {
                return CommandType_Other;
            }

            switch (commandType)
            {
                case CommandType.BeforeTask:
                    return LocalizedStrings.CommandTypeToTextConverter_Convert_Vor_dem_Job;
                case CommandType.AfterDiskSnapshot:
                    return LocalizedStrings.CommandTypeToTextConverter_Convert_Nach_einem_Snapschot;
                case CommandType.AfterTask:
                    return LocalizedStrings.CommandTypeToTextConverter_Convert_Nach_dem_Job;
                default:
                    return CommandType_Other;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
