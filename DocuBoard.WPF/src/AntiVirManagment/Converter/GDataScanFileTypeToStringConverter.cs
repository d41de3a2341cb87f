/*
 * Maps which file types a G DATA scan covers to localized text for one-way bindings.
 */
using DocuBoard.WPF.Resources;
using System;
using System.Globalization;
using System.Windows.Data;
using Bradefen.Interfaces.DocuBoard.AntiVirus;

namespace DocuBoard.WPF.Views.AntiVirManagment.Converter;

public class GDataScanFileTypeToStringConverter : IValueConverter
{
    /// <summary>Converts a value. </summary>
    public object Convert(object value, Type targetType, object parameter,
        CultureInfo culture)
    {
        GDataScanFileTypeSet fileType;
        // Only a boxed GDataScanFileTypeSet passes; null or any other type returns an empty
        // string.
        if (value is GDataScanFileTypeSet)
        {
            fileType = (GDataScanFileTypeSet)value;
        }
        else
        {
            return string.Empty;
        }

        // Only All and ExecutablesandDocuments have text; every other value, including an
        // undefined number cast to the enum, yields an empty string.
        return fileType switch
        {
            GDataScanFileTypeSet.All => LocalizedStrings.GDataScanFileTypeToStringConverter_Convert_Alle_Dateien,
            GDataScanFileTypeSet.ExecutablesandDocuments => LocalizedStrings.GDataScanFileTypeToStringConverter_Convert_Nur_Programmverzeichnisse_und_Dokumente,
            _ => string.Empty,
        };
    }

    /// <summary>Converts a value. </summary>
    public object ConvertBack(object value, Type targetType, object parameter,
        CultureInfo culture)
    {
        // Reverse binding is not supported and throws.
        throw new NotSupportedException();
    }
}
