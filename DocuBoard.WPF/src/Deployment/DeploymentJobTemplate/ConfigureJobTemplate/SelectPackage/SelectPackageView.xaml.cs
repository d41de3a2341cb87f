/*
 * Code-behind for the package picker grid. A double click on a data row runs the view model's
 * SelectCommand. An unbound checkbox column reads and writes membership in SelectedPackages by
 * matching I3D.
 */
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Grid;

namespace DocuBoard.WPF.Views.Deployment.DeploymentJobTemplate.ConfigureJobTemplate.SelectPackage
{
    public partial class SelectPackageView : UserControl
    {
        public SelectPackageViewModel ViewModel => DataContext as SelectPackageViewModel;
        public SelectPackageView()
        {
            InitializeComponent();
        }
        private void GridControl_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var rowHandle = PackagesGridControl.View.GetRowHandleByMouseEventArgs(e);

            // Clicks on empty space or on group rows return without selecting anything.
            if (rowHandle == GridControl.InvalidRowHandle || PackagesGridControl.IsGroupRowHandle(rowHandle))
            {
                return;
            }
            // Execute is called without CanExecute, but Select repeats that check, so a double
            // click with nothing ticked does nothing.
            ViewModel.SelectCommand.Execute(null);
        }

        private void PackagesGridControl_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            // ListSourceRowIndex indexes Packages directly, so the grid's items must be that
            // collection in the same order.
            var result = ViewModel.Packages[e.ListSourceRowIndex];

            if (e.IsGetData)
            {
                // The ticked state comes from I3D rather than reference, so a different object
                // with the same I3D counts as selected.
                e.Value = ViewModel.SelectedPackages.Any(f => f.I3D == result.I3D);
            }

            if (e.IsSetData)
            {
                if ((bool)e.Value)
                {
                    // Adding is skipped when a package with the same I3D is already listed, so
                    // ticking twice leaves one entry.
                    if (!ViewModel.SelectedPackages.Any(f => f.I3D == result.I3D))
                    {
                        ViewModel.SelectedPackages.Add(result);
                    }
                }
                else
                {
                    // When no match exists, FirstOrDefault gives null and Remove of null returns
                    // false without changing the list.
                    ViewModel.SelectedPackages.Remove(ViewModel.SelectedPackages.FirstOrDefault(f => f.I3D == result.I3D));
                }
            }
        }
    }
}
