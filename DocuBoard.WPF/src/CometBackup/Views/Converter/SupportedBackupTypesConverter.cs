/*
 * Returns true only for the DiskImage, HyperV and FilesAndFolders backup types, so bindings can
 * tell whether a type is supported; any other BackupType, null or non-BackupType value gives
 * false.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometBackupDeviceView;

namespace DocuBoard.WPF.Views.CometBackup.Views.Converter;

public class SupportedBackupTypesConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is not BackupType backupType)
        {
            return false;
        }

        return backupType == BackupType.DiskImage
               || backupType == BackupType.HyperV
               || backupType == BackupType.FilesAndFolders;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
