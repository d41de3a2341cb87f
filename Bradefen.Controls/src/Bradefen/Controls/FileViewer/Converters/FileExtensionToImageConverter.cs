/*
 * Chooses a 32x32 file-type icon for a file extension and returns it as a pack URI into the
 * Bradefen.Controls assembly. The binding is one-way only, because ConvertBack throws.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Bradefen.Controls.FileViewer.Converters
{
    public class FileExtensionToImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo cultureInfo)
        {
            // A value that is not a string, including null, yields null, so no icon is shown.
            if (!(value is string extension)) return null;

            // Every dot is removed, so ".pdf" and "pdf" both match, and "tar.gz" becomes "targz".
            extension = extension.Replace(".", "");
            // Matching is case-sensitive. ".PDF" becomes "PDF", matches no case and falls to the
            // generic File icon.
            switch (extension)
            {
                case "pdf":
                    return new Uri("pack://application:,,,/Bradefen.Controls;component/Resources/Icons/32x32/PDF.png");
                case "msg":
                case "eml":
                    return new Uri("pack://application:,,,/Bradefen.Controls;component/Resources/Icons/32x32/EMail.png");
                // The xml and log extensions share the spreadsheet icon with xlsx and xlsm.
                case "xml":
                case "log":
                case "xlsx":
                case "xlsm":
                    return new Uri("pack://application:,,,/Bradefen.Controls;component/Resources/Icons/32x32/Excel.png");
                case "doc":
                case "docx":
                    return new Uri("pack://application:,,,/Bradefen.Controls;component/Resources/Icons/32x32/Word.png");
                case "pps":
                case "ppt":
                case "pptx":
                    return new Uri("pack://application:,,,/Bradefen.Controls;component/Resources/Icons/32x32/PowerPoint.png");
                case "png":
                case "jpg":
                case "bmp":
                case "gif":
                    return new Uri("pack://application:,,,/Bradefen.Controls;component/Resources/Icons/32x32/Image.png");
                case "txt":
                case "csv":
                    return new Uri("pack://application:,,,/Bradefen.Controls;component/Resources/Icons/32x32/Text.png");
                case "mp4":
                case "mpg":
                case "flv":
                case "3gp":
                case "wmv":
                case "webm":
                    return new Uri("pack://application:,,,/Bradefen.Controls;component/Resources/Icons/32x32/Video.png");
                // Any extension not listed here, including an empty string, gets the generic File
                // icon.
                default:
                    return new Uri("pack://application:,,,/Bradefen.Controls;component/Resources/Icons/32x32/File.png");
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo cultureInfo)
        {
            throw new NotImplementedException();
        }
    }
}
