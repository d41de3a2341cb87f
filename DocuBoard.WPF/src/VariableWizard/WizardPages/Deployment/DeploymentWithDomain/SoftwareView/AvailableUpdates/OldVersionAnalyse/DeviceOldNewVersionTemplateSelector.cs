/*
 * Chooses the OldNewVersion template for tree list rows whose data object is a
 * DeploymentOldNewVersionItem, and uses the default selection for all other rows.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Grid.TreeList;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.SoftwareView.AvailableUpdates.OldVersionAnalyse
{

    public class DeviceOldNewVersionTemplateSelector : DataTemplateSelector
    {
        public DataTemplate OldNewVersion { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // The item is the tree list's row wrapper and its Row holds the bound object; any item
            // that is not TreeListRowData gives null and falls through to the base call.
            var r = (item as TreeListRowData)?.Row;
            if (r is DeploymentOldNewVersionItem)
            {
                return OldNewVersion;
            }

            return base.SelectTemplate(item, container);
        }
    }
}
