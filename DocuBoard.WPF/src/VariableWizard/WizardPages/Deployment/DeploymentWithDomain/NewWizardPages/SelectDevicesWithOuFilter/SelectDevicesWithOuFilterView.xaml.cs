/*
 * Code-behind for a device-selection page that sets IsSelected on every device in the view model's
 * FilteredDevices from a check box, and exposes its own ribbon so a host can merge it. When a
 * SelectDevicesWithOuFilterViewModel becomes the DataContext, it re-merges the inner ribbon when
 * the DeploymentGroupViewModel property changes or when that group view model raises ViewAttached.
 * Each merge first unmerges whatever was merged before, so only one inner ribbon is merged at a
 * time.
 */
using System.Windows;
using System.Windows.Controls;
using Caliburn.Micro;
using DevExpress.Xpf.Ribbon;
using Zenvirix.DevExpressControls.Interfaces;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.NewWizardPages.SelectDevicesWithOuFilter
{
    public partial class SelectDevicesWithOuFilterView : UserControl, IHaveRibbonToMerge
    {

        public SelectDevicesWithOuFilterView()
        {
            InitializeComponent();

            DataContextChanged += OnDataContextChanged;
        }

        private void CheckEdit_Checked(object sender, RoutedEventArgs e)
        {
            // Only devices currently in FilteredDevices are changed; devices outside the filter
            // keep their selection.
            foreach (var d in ViewModel.FilteredDevices)
            {
                d.IsSelected = true;
            }
        }

        private void CheckEdit_Unchecked(object sender, RoutedEventArgs e)
        {
            foreach (var d in ViewModel.FilteredDevices)
            {
                d.IsSelected = false;
            }
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            // A DataContext of any other type leaves ViewModel null, and the method returns
            // without subscribing.
            ViewModel = DataContext as SelectDevicesWithOuFilterViewModel;

            if (ViewModel == null)
            {
                return;
            }

            ViewModel.PropertyChanged += (o, args) =>
            {
                if (args.PropertyName == nameof(SelectDevicesWithOuFilterViewModel.DeploymentGroupViewModel))
                {
                    MergeContentControl();
                }
            };

            // Subscribes to the DeploymentGroupViewModel instance present now; a handler is added
            // on every DataContext change that yields a view model.
            ViewModel.DeploymentGroupViewModel.ViewAttached += (o, args) =>
            {
                MergeContentControl();
            };
        }

        public SelectDevicesWithOuFilterViewModel ViewModel { get; private set; }

        private void MergeContentControl()
        {
            // If the content does not expose a ribbon, the method returns before MergeRibbon, so
            // any ribbon merged earlier stays merged.
            var content = GroupViewModel.Content as IHaveRibbonToMerge;

            if (content == null)
            {
                return;
            }

            MergeRibbon(content.Ribbon);
        }

        private void MergeRibbon(RibbonControl ribbonToMerge)
        {
            // Unmerging first keeps merges from stacking; a null ribbon leaves this ribbon with
            // nothing merged.
            RibbonControl.UnMerge();
            if (ribbonToMerge != null)
            {
                // The ribbon is expanded and enabled before a merge, so the merged commands are
                // visible and usable.
                RibbonControl.IsMinimized = false;
                RibbonControl.IsEnabled = true;
                RibbonControl.Merge(ribbonToMerge);
            }

        }

        public RibbonControl Ribbon => RibbonControl;
    }
}
