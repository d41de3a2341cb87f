/*
 * Turns a ReceiptArticlePickingState into a pack URI string naming a picking-status image inside
 * the Bradefen.Controls assembly, for use as an image source in a binding. None and any value that
 * is not this enum give null, so no image shows.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using TaldaLia.Bradefen.Controls.PositionGrid.Interfaces;

namespace TaldaLia.Bradefen.Controls.PositionGrid.Converters
{
    public class ArticlePickingConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is ReceiptArticlePickingState state)
            {
                switch (state)
                {
                    case ReceiptArticlePickingState.None: return null;

                    case ReceiptArticlePickingState.NotPicked:
                        return
                            "pack://application:,,,/Bradefen.Controls;component/PositionGrid/Resources/Images/NotPicked.png";

                    case ReceiptArticlePickingState.PartlyPicked:
                        return
                            "pack://application:,,,/Bradefen.Controls;component/PositionGrid/Resources/Images/PartlyPicked.png";

                    case ReceiptArticlePickingState.AllPicked:
                        return
                            "pack://application:,,,/Bradefen.Controls;component/PositionGrid/Resources/Images/CompletelyPicked.png";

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
