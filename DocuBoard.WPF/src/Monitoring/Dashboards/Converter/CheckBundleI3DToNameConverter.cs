/*
 * Resolves a check bundle id to its display name by searching a bound list of MonCheckBundleDTO,
 * with values[0] as the id and values[1] as the list. Unset bindings, a missing list or an empty
 * list give an empty string, while a non-int id or an id not in the list give localized
 * placeholder texts.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Bundle;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.Converter
{
    public class CheckBundleI3DToNameConverter : IMultiValueConverter
    {
        public object Convert( object[] values, Type targetType, object parameter, CultureInfo culture )
        {
            // WPF passes DependencyProperty.UnsetValue while a binding is not resolved yet, so
            // this check runs before the type tests and keeps the cell blank rather than showing
            // the no-package text.
            if ( values.Any( x => x == DependencyProperty.UnsetValue ) )
            {
                return string.Empty;
            }

            int checkBundleI3d;
            List<MonCheckBundleDTO> checkBundles;

            if ( values[0] is int )
            {
                checkBundleI3d = (int) values[0];
            }
            else
            {
                return LocalizedStrings.CheckBundleI3DToNameConverter_NoCheckPackage;
            }

            checkBundles = values[1] as List<MonCheckBundleDTO>;

            if ( checkBundles == null )
            {
                return string.Empty;
            }

            if ( checkBundles.Count == 0 )
            {
                return string.Empty;
            }

            // If ids repeat in the list, the first match in list order supplies the name.
            return checkBundles.FirstOrDefault( x => x.I3D == checkBundleI3d )?.Name ??
                   LocalizedStrings.CheckBundleI3DToNameConverter_NoCheckPackageFound;
        }

        public object[] ConvertBack( object value, Type[] targetTypes, object parameter, CultureInfo culture )
        {
            throw new NotSupportedException();
        }
    }
}
