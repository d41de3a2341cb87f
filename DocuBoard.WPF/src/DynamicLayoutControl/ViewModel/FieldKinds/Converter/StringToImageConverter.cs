/*
 * Converts a Base64 string field value into a bitmap for display, and converts image bytes back to
 * Base64 for storage.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.DynamicLayoutControl.ViewModel.FieldKinds.Converter;

public class StringToImageConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var img = value as string;
        // A null, empty or whitespace string yields no image.
        if (string.IsNullOrWhiteSpace(img))
        {
            return null;
        }

        // Malformed Base64 throws FormatException here, outside the try block, so only failures in
        // image decoding are mapped to null.
        var bytes = System.Convert.FromBase64String(img);
        using (var stream = new MemoryStream(bytes))
        {
            try
            {
                var bitmap = new BitmapImage();
                bitmap.BeginInit();
                // OnLoad reads the whole stream during EndInit, so the bitmap stays usable after
                // the using block disposes the stream.
                bitmap.CacheOption = BitmapCacheOption.OnLoad;
                bitmap.StreamSource = stream;
                bitmap.EndInit();
                return bitmap;
            }
            catch
            {
                return null;
            }
        }
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var imageSource = value as byte[];

        // Any value that is not a byte array converts back to null.
        if (imageSource == null)
            return null;

        return System.Convert.ToBase64String(imageSource);
    }
}
