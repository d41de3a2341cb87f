/*
 * Turns a list of antivirus products into one comma-separated line of their display names, for a
 * one-way binding.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using Bradefen.Data.WebServices.DocuBoard.AntiVirus;
using DocuBoard.WPF.ViewModels.Main;

namespace DocuBoard.WPF.Views.Managed.AntiVirus.Converter
{
    public class AvSolutionToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null, any value that is not a List<AssetManagementAntivirusProductDTO>, and an empty
            // list all yield null.
            if (value == null) return null;
            var antiVirusproducts = value as List<AssetManagementAntivirusProductDTO>;
            if (antiVirusproducts == null) return null;
            if (antiVirusproducts.Count == 0)
                return null;
            string re = ("");
            // The flag puts the separator only between names: for products A and B the result is
            // "A, B", never ", A, B".
            bool first = true;
          
            foreach (var av in new List<AssetManagementAntivirusProductDTO>(antiVirusproducts))
            {
                // Names containing "bradefen" in any case are left out; if all are left out, the
                // result is an empty string, not null.
                if (av.DisplayName.ToLower().Contains("bradefen")) continue;
                if (!first)
                    re += ", ";
                first = false;
                re += av.DisplayName;
            }

            return re;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only source-to-target conversion is supported; a two-way binding would throw here.
            throw new NotImplementedException();
        }
    }
}
