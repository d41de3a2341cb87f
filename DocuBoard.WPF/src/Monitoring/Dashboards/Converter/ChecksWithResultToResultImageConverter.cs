/*
 * Sums up the results of all checks of one type into a single status image. The type comes from
 * the converter parameter and the bound value is a List<CheckWithResult>; checks of that type are
 * filtered out and graded as not executed, error, warning or OK. A type with no checks in the list
 * yields null, so no image is shown.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using Bradefen.Interfaces.RMMMonitoring;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Monitoring.Dashboards.CheckResultsOverview;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.Converter
{
    public class ChecksWithResultToResultImageConverter : IValueConverter
    {
        public object Convert( object value, Type targetType, object parameter, CultureInfo culture )
        {
            MonCheckType currentCheckType;
            List<CheckWithResult> checksWithResult;

            if ( parameter is MonCheckType )
            {
                currentCheckType = (MonCheckType) parameter;
                checksWithResult = value as List<CheckWithResult>;

                if ( checksWithResult == null )
                {
                    return new ArgumentException();
                }
            }
            else
            {
                return new ArgumentException();
            }

            // Null here leaves types absent from the list without any icon, which differs from the
            // not-executed image below.
            if ( checksWithResult.All( x => x.CheckType != currentCheckType ) )
            {
                return null;
            }

            var checksForCurrentType = checksWithResult.Where( x => x.CheckType == currentCheckType ).ToList();

            // Order matters: all results null means not executed, then error beats warning beats
            // OK. Example: {null, Warning, Ok} is not all null and has no Error but one Warning,
            // so the warning image; {null, Ok} ends as OK because a null among others is not
            // graded.
            if ( checksForCurrentType.All( x => x.CheckResult == null ) )
            {
                return new BitmapImage( ResourceLinks.MonCheckNotExecuted );
            }
            if ( checksForCurrentType.Any( x => x.CheckResult == MonCheckResult.Error ) )
            {
                return new BitmapImage( ResourceLinks.MonCheckError );
            }
            if ( checksForCurrentType.Any( x => x.CheckResult == MonCheckResult.Warning ) )
            {
                return new BitmapImage( ResourceLinks.MonCheckWarning );
            }
            return new BitmapImage( ResourceLinks.MonCheckOk );
        }

        public object ConvertBack( object value, Type targetType, object parameter, CultureInfo culture )
        {
            throw new NotImplementedException();
        }
    }
}
