/*
 * Looks up a customer site name by id in a bound list of CustomerSiteDTO, with values[0] as the id
 * and values[1] as the list. Each failure path, whether null id, unset binding, non-int id,
 * missing list or unknown id, returns an empty string, so no placeholder text appears.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.Converter
{
    public class MultiCustomerSiteI3DToNameConverter : IMultiValueConverter
    {
        public object Convert( object[] values, Type targetType, object parameter, CultureInfo culture )
        {
            // values[0] is checked for null here; a null values[1] is covered later by the
            // as-cast.
            if ( values[0] == null || values.Any( x => x == DependencyProperty.UnsetValue ) )
            {
                return string.Empty;
            }

            int customerSiteI3D;
            List<CustomerSiteDTO> customerSites;

            if ( values[0] is int )
            {
                customerSiteI3D = (int) values[0];
            }
            else
            {
                return string.Empty;
            }

            customerSites = values[1] as List<CustomerSiteDTO>;

            if ( customerSites == null )
            {
                return string.Empty;
            }

            // If several sites share an id, the first in list order supplies the name.
            return customerSites.FirstOrDefault( x => x.I3D == customerSiteI3D )?.Name ?? string.Empty;
        }

        public object[] ConvertBack( object value, Type[] targetTypes, object parameter, CultureInfo culture )
        {
            throw new NotImplementedException();
        }
    }
}
