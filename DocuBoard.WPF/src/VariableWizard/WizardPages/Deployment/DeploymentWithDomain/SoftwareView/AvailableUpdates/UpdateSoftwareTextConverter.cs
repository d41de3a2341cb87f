/*
 * Multi-binding converter that turns a list of DeploymentOldNewVersionItem objects into a
 * localized message formatted with the PackageID of the first item's new version. Only values[0]
 * is read. A missing, empty or non-IList<object> first value, or a first entry of another type,
 * yields null. ConvertBack throws NotImplementedException, so the converter supports only one-way
 * bindings.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using DocuBoard.BL.VariableWizard.WizardData.Deployment.Version;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.SoftwareView.AvailableUpdates.OldVersionAnalyse;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.SoftwareView.AvailableUpdates
{
    public class UpdateSoftwareTextConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            
            if (values == null || values.Length == 0)
            {
                return null;
            }

            var counter = values[0];

            // IList<T> is invariant, so the bound value must itself implement IList<object>; a
            // list typed to the item class does not match and gives null.
            if (!(counter is IList<object>))
            {
                return null;
            }

            var counterlist = counter as IList<object>;

            if (counterlist.Count == 0)
            {
                return null;
            }

            var firstEntry = counterlist.FirstOrDefault();

            if (!(firstEntry is DeploymentOldNewVersionItem))
            {
                return null;
            }

            var versionItem = counterlist.FirstOrDefault() as DeploymentOldNewVersionItem;

            if (versionItem == null)
            {
                return null;
            }

            // Only the first item's PackageID appears in the text, however many items the list
            // holds.
            return string.Format(LocalizedStrings.UpdateSoftwareTextConverter_Convert_Überall0Aktualisieren, versionItem.NewVersion.PackageID);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }
}
