/*
 * One-way converter that returns the Category or Product image set on the instance, according to
 * the bound item's ProductMatrixType. This lets both images be assigned in XAML.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using Bradefen.Controls.ProductMatrix.Data;

#nullable enable

namespace Bradefen.Controls.ProductMatrix.Converter
{
    public class ProductMatrixItemToImageConverter : IValueConverter
    {
        public ImageSource? Category { get; set; }

        public ImageSource? Product { get; set; }

        public object? Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything that is not ProductMatrixData, including null, yields null and so shows no
            // image.
            if (value is not ProductMatrixData matrixData)
            {
                return null;
            }

            return matrixData.ProductMatrixType switch
            {
                ProductMatrixType.Category => Category,
                ProductMatrixType.Product => Product,
                _ => null,
            };
        }

        public object? ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Converting an image back to an item is not supported, so bindings through this
            // converter must be one-way.
            throw new NotSupportedException();
        }
    }
}
