/*
 * Turns a receipt article's barcode state into a pack URI string for a 16x16 status image, or null
 * when there is nothing to show. Values that are not a ReceiptArticleBarcodeState, including null,
 * also give null, and ConvertBack hands the value back unchanged.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using TaldaLia.Bradefen.Controls.PositionGrid.Interfaces;

namespace TaldaLia.Bradefen.Controls.PositionGrid.Converters
{
    public class ArticleBarcodeConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is ReceiptArticleBarcodeState barcodeState)
            {
                switch (barcodeState)
                {
                    // Deactivated scanning shows no image, which is the same result as an
                    // unrelated input.
                    case ReceiptArticleBarcodeState.ScanBarcodeDeactivated:
                        return null;
                    case ReceiptArticleBarcodeState.ZeroBarcodesAssigned:
                        return
                            "pack://application:,,,/Bradefen.Controls;component/PositionGrid/Resources/Images/no_sn_16x16.png";
                    case ReceiptArticleBarcodeState.BarcodesPartlyAvailable:
                        return
                            "pack://application:,,,/Bradefen.Controls;component/PositionGrid/Resources/Images/part_sn_16x16.png";
                    case ReceiptArticleBarcodeState.AllBarcodesAssigned:
                        return
                            "pack://application:,,,/Bradefen.Controls;component/PositionGrid/Resources/Images/all_sn_16x16.png";
                    default:
                        // An undefined numeric value cast to the enum lands here and throws rather
                        // than showing no image.
                        throw new ArgumentOutOfRangeException(nameof(value));
                }
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

        #endregion
    }
}
