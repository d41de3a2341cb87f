/*
 * Picks a background brush for a row from two bound values: a bool template flag and a
 * MonCheckResult. A Fail or Warning result wins over the template flag. The template brush shows
 * only with a Success result or when the second value is not a MonCheckResult. A first value that
 * is not a bool gets the default brush.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using Bradefen.Interfaces.RMMMonitoring;

namespace DocuBoard.WPF.Converter
{
    public class IsTemplateAndCheckResultConverter : IMultiValueConverter
    {
        private SolidColorBrush _default;

        private SolidColorBrush _error;

        private SolidColorBrush _warning;
        private SolidColorBrush _isTemplate;

        #region Implementation of IMultiValueConverter

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // All four brushes are rebuilt on every call, so the fields hold only the last call's
            // brushes rather than setup shared across calls.
            _isTemplate = new BrushConverter().ConvertFromString("#E1E1E1") as SolidColorBrush;
            _warning = new BrushConverter().ConvertFromString("#F7B731") as SolidColorBrush;
            _error = new BrushConverter().ConvertFromString("#F73131") as SolidColorBrush;
            _default = new BrushConverter().ConvertFromString("#FFFFFF") as SolidColorBrush;

            bool isTemplate;
            MonCheckResult checkRes;
            var obj = values[0];
            if (obj is bool) isTemplate = (bool)obj;
            else
                return _default;

            obj = values[1];
            if (obj is MonCheckResult) checkRes = (MonCheckResult)obj;
            else
            {
                if (isTemplate) return _isTemplate;
                else return _default;
            }


            // Example: values {true, Warning} return _warning because the result is checked before
            // the flag; {true, Success} returns _isTemplate, and any other result value falls
            // through to _default.
            switch (checkRes)
            {
                case MonCheckResult.Fail:
                    return _error;
                case MonCheckResult.Warning:
                    return _warning;
                case MonCheckResult.Success:
                    if (isTemplate) return _isTemplate;
                    break;
            }

            return _default;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
