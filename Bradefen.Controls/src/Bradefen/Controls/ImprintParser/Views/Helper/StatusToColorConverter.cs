/*
 * Maps a ResultStatus bound in WPF to a brush for one-way display. Successful gives green, Warning
 * gives orange and Failed gives red, while any other status, or a value that is not a
 * ResultStatus, gives black. A new SolidColorBrush is created on every call.
 */
using System;
using System.Globalization;
using Bradefen.Interfaces.BL;
using System.Windows;
using System.Windows.Media;

namespace Bradefen.Controls.ImprintParser.Views.Helper
{
    public class StatusToColorConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The type test is false for null, so a null value falls through to the black brush at
            // the end.
            if (value is ResultStatus)
            {
                var stateEnum = (ResultStatus)value;
                switch (stateEnum)
                {
                    case ResultStatus.Successful:
                        return new SolidColorBrush(Colors.Green);

                    case ResultStatus.Warning:
                        return new SolidColorBrush(Colors.Orange);

                    case ResultStatus.Failed:
                        return new SolidColorBrush(Colors.Red);

                    default:
                        return new SolidColorBrush(Colors.Black);
                }
            }

            return new SolidColorBrush(Colors.Black);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Conversion back is refused, so any binding using this converter has to stay one-way.
            throw new NotSupportedException("MethodToValueConverter can only be used for one way conversion.");
        }
    }
}
