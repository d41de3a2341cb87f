/*
 * Chooses the item template for an assigned-package entry from which of its package fields are
 * filled in, checking the cases in a fixed order.
 */
using DocuBoard.WPF.Views.SoftwareDeployment.Models;
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.SoftwareDeployment
{
    public class PackageTemplateSelector : DataTemplateSelector
    {
        public DataTemplate NormalPackageTemplate { get; set; }
        public DataTemplate WinGetPackageTemplate { get; set; }
        public DataTemplate NotAvailableWinGetPackageTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is PatchManagementDeployableJobAssignedPackageModel model)
            {
                // Checked first, so an unavailable WinGet package gets this template even when a
                // version is selected.
                if (model.WinGetPackage != null && !model.WinGetPackage.Available)
                {
                    return NotAvailableWinGetPackageTemplate;
                }
                if (model.WinGetPackage != null && model.SelectedWinGetPackageVersion != null)
                {
                    return WinGetPackageTemplate;
                }
                if (model.Package != null && model.Version != null)
                {
                    return NormalPackageTemplate;
                }
            }
            // Reached for other item types or when no case matches, for example an available
            // WinGet package with no selected version and no deployable package; the base selector
            // returns null.
            return base.SelectTemplate(item, container);
        }
    }
}
