/*
 * Hosts a nested content view and merges that content's ribbon into this control's own
 * RibbonControl. It exposes that RibbonControl as Ribbon, so an enclosing view can merge it in
 * turn. The merge runs again when the view model's DeploymentGroupViewModel property changes or
 * when that group raises ViewAttached.
 */
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.SoftwareView.NewSoftware;
using Zenvirix.DevExpressControls.Interfaces;
using System.Windows.Controls;
using DevExpress.Xpf.Ribbon;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.SoftwareView.NewSoftware
{
    public partial class PackageDeploymentView : UserControl, IHaveRibbonToMerge
    {
        public PackageDeploymentView()
        {
            InitializeComponent();

            DataContextChanged += OnDataContextChanged;
        }

        private void OnDataContextChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            // A DataContext of any other type, or null, leaves ViewModel null, and no handlers are
            // attached.
            ViewModel = DataContext as PackageDeploymentViewModel;

            if (ViewModel == null)
            {
                return;
            }
            ViewModel.PropertyChanged += (o, args) =>
            {
                if (args.PropertyName == nameof(ViewModel.DeploymentGroupViewModel))
                {
                    MergeContentControl();
                }
            };

            ViewModel.DeploymentGroupViewModel.ViewAttached += (o, args) =>
            {
                MergeContentControl();
            };
        }

        public PackageDeploymentViewModel ViewModel { get; set; }


        private void MergeContentControl()
        {
            // Content that offers no ribbon returns early, so whatever ribbon was merged before
            // stays merged.
            if (!(GroupViewModel.Content is IHaveRibbonToMerge contentWithRibbon))
            {
                return;
            }

            MergeRibbon(contentWithRibbon.Ribbon);
        }

        private void MergeRibbon(RibbonControl ribbonToMerge)
        {
            // Unmerging first keeps at most one child ribbon merged, and a null ribbon leaves this
            // ribbon with nothing merged.
            RibbonControl.UnMerge();

            if (ribbonToMerge != null)
            {
                // The ribbon is expanded and enabled so the merged commands can be seen and used.
                RibbonControl.IsMinimized = false;
                RibbonControl.IsEnabled = true;
                RibbonControl.Merge(ribbonToMerge);
            }
        }

        public RibbonControl Ribbon => RibbonControl;


    }
}
