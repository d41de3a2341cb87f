/*
 * Turns a ReceiptArticleOrderState into a pack URI string naming an order-status image inside the
 * Bradefen.Controls assembly, for use as an image source in a binding. None and any value that is
 * not this enum give null, so no image shows.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using TaldaLia.Bradefen.Controls.PositionGrid.Interfaces;

namespace TaldaLia.Bradefen.Controls.PositionGrid.Converters
{
    public class ArticleOrderConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is ReceiptArticleOrderState state)
            {
                switch (state)
                {
                    case ReceiptArticleOrderState.None: return null;

                    case ReceiptArticleOrderState.NotOrdered:
                        return
                            "pack://application:,,,/Bradefen.Controls;component/PositionGrid/Resources/Images/NotOrdered.png";

                    case ReceiptArticleOrderState.PartlyOrdered:
                        return
                            "pack://application:,,,/Bradefen.Controls;component/PositionGrid/Resources/Images/PartlyOrdered.png";

                    case ReceiptArticleOrderState.AllOrdered:
                        return
                            "pack://application:,,,/Bradefen.Controls;component/PositionGrid/Resources/Images/CompletelyOrdered.png";

                    // A value outside the four named states throws ArgumentOutOfRangeException
                    // instead of falling back to null.
                    default:
                        throw new ArgumentOutOfRangeException(nameof(value), value, null);
                }
            }

            return null;
        }

        /// <summary>
        /// Conversion is one way; ConvertBack always throws NotSupportedException.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
