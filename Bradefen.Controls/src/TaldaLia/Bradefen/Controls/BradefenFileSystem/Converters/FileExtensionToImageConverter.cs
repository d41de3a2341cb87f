/*
 * WPF value converter that maps a file extension string to a pack URI for a 32x32 icon in the
 * Bradefen.Controls resources. It converts one way only; ConvertBack throws NotSupportedException.
 */
using System;
using System.Windows.Data;

namespace TaldaLia.Bradefen.Controls.BradefenFileSystem.Converters
{
    public class FileExtensionToImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            const string baseUri = "pack://application:,,,/Bradefen.Controls;component/Resources/Icons/32x32/";

            // A null value or a value that is not a string gives null, so the bound image stays
            // empty.
            if (value == null)
                return null;

            var stringValue = value as string;
            if (stringValue == null)
                return null;

            // All dots are removed, so ".pdf" and "pdf" both match. The match is case-sensitive,
            // so "PDF" gets the default icon.
            stringValue = stringValue.Replace(".", "");
            switch (stringValue)
            {
                case "txt":
                case "csv":
                    return new Uri(baseUri + "Text.png");
                case "pdf":
                    return new Uri(baseUri + "PDF.png");
                case "png":
                case "jpg":
                case "bmp":
                case "gif":
                    return new Uri(baseUri + "Image.png");
                case "xml":
                case "log":
                case "xlsx":
                case "xlsm":
                    return new Uri(baseUri + "Excel.png");
                case "doc":
                case "docx":
                    return new Uri(baseUri + "Word.png");
                case "pps":
                case "ppt":
                case "pptx":
                    return new Uri(baseUri + "PowerPoint.png");
                case "msg":
                case "eml":
                    return new Uri(baseUri + "E-mail.png");
                case "mp4":
                case "mpg":
                case "flv":
                case "3gp":
                case "wmv":
                case "webm":
                    return new Uri(baseUri + "Video.png");
                // Any extension not listed above gets the generic file icon.
                default:
                    return new Uri(baseUri + "File.png");
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
