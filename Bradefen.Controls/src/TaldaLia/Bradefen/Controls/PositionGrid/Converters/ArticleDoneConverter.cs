/*
 * Maps a done flag to the pack URI of the done image: true gives the URI, and false or any
 * non-bool value gives null. Converting back always throws NotSupportedException.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace TaldaLia.Bradefen.Controls.PositionGrid.Converters
{
    public class ArticleDoneConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is bool isDone)
            {
                return isDone
                    ? "pack://application:,,,/Bradefen.Controls;component/PositionGrid/Resources/Images/ArticleDone.png"
                    : null;
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
