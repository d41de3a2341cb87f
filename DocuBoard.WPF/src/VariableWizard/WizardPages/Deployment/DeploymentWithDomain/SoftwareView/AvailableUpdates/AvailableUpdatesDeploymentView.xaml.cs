/*
 * Keeps this view in step with its view model, which it picks up whenever the DataContext changes.
 * It merges the ribbon of the group view model's current content into its own ribbon. That merge
 * runs when the group view model is replaced and when its view is attached. It also keeps the
 * "check all" box and the view model's UpdateAll flag in sync in both directions.
 */
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Ribbon;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.SoftwareView.AvailableUpdates.OldVersionAnalyse;
using Zenvirix.DevExpressControls.Interfaces;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.SoftwareView.AvailableUpdates
{
    /// <summary>
    /// Interaction logic for AvailableUpdatesDeploymentView.xaml
    /// </summary>
    public partial class AvailableUpdatesDeploymentView : UserControl, IHaveRibbonToMerge
    {
        /// <summary>
        /// Set by the checkbox's Loaded handler and used to push UpdateAll changes back into the
        /// control.
        /// </summary>
        private CheckEdit _checkall;

        public AvailableUpdatesDeploymentView()
        {
            InitializeComponent();

            DataContextChanged += OnDataContextChanged;
        }

        public AvailableUpdatesDeploymentViewModel ViewModel { get; set; }

        public RibbonControl Ribbon => RibbonControl;

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            // The "as" cast leaves ViewModel null for any other DataContext type, and then no
            // handlers are hooked up.
            ViewModel = DataContext as AvailableUpdatesDeploymentViewModel;

            if (ViewModel == null)
                return;

            // Replacing DeploymentGroupViewModel triggers a new ribbon merge, and a change to
            // UpdateAll is mirrored into the checkbox.
            ViewModel.PropertyChanged += (o, args) =>
                                         {
                                             if (args.PropertyName == TypeOf<AvailableUpdatesDeploymentViewModel>
                                                .Property(a => a.DeploymentGroupViewModel))
                                                 MergeContentControl();

                                             if (args.PropertyName == TypeOf<AvailableUpdatesDeploymentViewModel>
                                                .Property(a => a.UpdateAll))
                                                 _checkall.EditValue = ViewModel.UpdateAll;
                                         };

            // The content's ribbon may only exist once its view is attached, so the merge runs
            // again then.
            ViewModel.DeploymentGroupViewModel.ViewAttached += (o, args) =>
            {
                MergeContentControl();
            };
        }

        private void MergeContentControl()
        {
            if (GroupViewModel.Content is IHaveRibbonToMerge viewModelWithRibbon)
                MergeRibbon(viewModelWithRibbon.Ribbon);
        }

        private void MergeRibbon(RibbonControl ribbonToMerge)
        {
            // The previous content's ribbon is removed first, so a null or missing ribbon leaves
            // this ribbon with nothing merged.
            RibbonControl.UnMerge();

            if (ribbonToMerge != null)
            {
                RibbonControl.IsMinimized = false;
                RibbonControl.IsEnabled = true;
                RibbonControl.Merge(ribbonToMerge);
            }
        }

        private void UpdateAllChkbox_OnEditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            // Setting UpdateAll mirrors the value back into the checkbox, which fires this handler
            // again with the same value; this check ends that round trip.
            if (ViewModel.UpdateAll == (bool)e.NewValue) return;

            // Only tree rows that the grid's own filter leaves visible are collected.
            var unFiltered = TreeListControlUpdateView.Nodes
                .Where(x => x.IsFiltered == false)
                .Select(x => x.Content)
                .Cast<DeviceWithOlderVersion>()
                .ToList();
            // The list is assigned before UpdateAll changes, so it is already in place when the
            // flag is set.
            ViewModel.NotFilteredDevicesByDevExpress = unFiltered;

            ViewModel.UpdateAll = (bool)e.NewValue;
        }

        private void CheckEditCheckAll_OnLoaded(object sender, RoutedEventArgs e)
        {
            _checkall = (CheckEdit)sender;
        }
    }
}
