/*
 * Maps a ReceiptArticlePositionKind to a pack URI string of a row marker image in the
 * Bradefen.Controls assembly, so a grid can show what kind of position a row is. Default rows,
 * kinds without a case, and input that is not this enum all return null, so no image appears.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using TaldaLia.Bradefen.Controls.PositionGrid.Interfaces;

namespace TaldaLia.Bradefen.Controls.PositionGrid.Converters
{
    public class ArticleRowKindConverter : IValueConverter
    {
        #region methods

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The pattern match also rejects null, which falls through to the final return of
            // null.
            if (value is ReceiptArticlePositionKind state)
            {
                switch (state)
                {
                    case ReceiptArticlePositionKind.Default:
                        return null;
                    case ReceiptArticlePositionKind.Alternative:
                        return
                            "pack://application:,,,/Bradefen.Controls;component/PositionGrid/Resources/Images/AlternativeRow.png";
                    case ReceiptArticlePositionKind.Optional:
                        return
                            "pack://application:,,,/Bradefen.Controls;component/PositionGrid/Resources/Images/OptionalRow.png";
                    case ReceiptArticlePositionKind.Informative:
                        return
                            "pack://application:,,,/Bradefen.Controls;component/PositionGrid/Resources/Images/InformativeRow.png";
                    // OnDemand and OnEffort map to images whose file names differ from the kind
                    // names, AsNeededRow and AfterEffortRow.
                    case ReceiptArticlePositionKind.OnDemand:
                        return
                            "pack://application:,,,/Bradefen.Controls;component/PositionGrid/Resources/Images/AsNeededRow.png";
                    case ReceiptArticlePositionKind.OnEffort:
                        return
                            "pack://application:,,,/Bradefen.Controls;component/PositionGrid/Resources/Images/AfterEffortRow.png";
                    case ReceiptArticlePositionKind.NoService:
                        return
                            "pack://application:,,,/Bradefen.Controls;component/PositionGrid/Resources/Images/NoServiceRow.png";
                    case ReceiptArticlePositionKind.NoServiceOptional:
                        return
                            "pack://application:,,,/Bradefen.Controls;component/PositionGrid/Resources/Images/NoServiceOptionalRow.png";
                     case ReceiptArticlePositionKind.Cargo:
                         return
                            "pack://application:,,,/Bradefen.Controls;component/PositionGrid/Resources/Images/CargoRow.png";
                    // Unlike the order and picking converters, an unlisted kind yields null here
                    // rather than throwing, so a kind without a case leaves its rows without a
                    // marker.
                    default:
                        return null;
                }
            }

            return null;
        }

        /// <summary>
        /// ConvertBack hands the value back unchanged; it does not turn a URI back into a kind.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

        #endregion
    }
}
