/*
 * Code-behind that lets a check box select or clear every device currently in the view model's
 * FilteredDevices list, and keeps this view's ribbon merged with the ribbon of the content shown
 * by the deployment-group view model. When the DataContext changes, it caches the view model and
 * subscribes to two triggers: a change of the DeploymentGroupViewModel property and that group
 * view model's ViewAttached event. Both triggers lead to MergeContentControl, which hands the
 * content's ribbon to MergeRibbon.
 */
using System.Windows;
using System.Windows.Controls;
using Caliburn.Micro;
using DevExpress.Xpf.Editors.Helpers;
using DevExpress.Xpf.Ribbon;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithAgent.DeploymentJobManagement.AssignJobToDevices.Entity;
using Zenvirix.DevExpressControls.Interfaces;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithAgent.DeploymentJobManagement.AssignJobToDevices;

/// <summary>
///     Interaction logic for AssignJobToDevicesView.xaml
/// </summary>
public partial class AssignJobToDevicesView : UserControl, IHaveRibbonToMerge
{
    public AssignJobToDevicesView()
    {
        InitializeComponent();
        DataContextChanged += OnDataContextChanged;
    }

    /// <summary>
    /// Only the filtered devices are touched, so devices hidden by the current filter keep their
    /// previous selection.
    /// </summary>
    private void CheckEdit_Checked(object sender, RoutedEventArgs e)
    {
        foreach (var deploymentJobDevice in ViewModel.FilteredDevices)
            deploymentJobDevice.IsSelected = true;
    }

    private void CheckEdit_Unchecked(object sender, RoutedEventArgs e)
    {
        foreach (var deploymentJobDevice in ViewModel.FilteredDevices)
            deploymentJobDevice.IsSelected = false;
    }

    private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
    {
        // A DataContext of any other type leaves ViewModel null, and no handlers are attached.
        ViewModel = DataContext as AssignJobToDevicesViewModel;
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

        // ViewAttached is subscribed on the group view model instance that exists at this moment.
        ViewModel.DeploymentGroupViewModel.ViewAttached += (o, args) => { MergeContentControl(); };
    }

    public AssignJobToDevicesViewModel ViewModel { get; private set; }

    private void MergeContentControl()
    {
        // Content that does not offer a ribbon leaves the current merge unchanged.
        if (!(GroupViewModel.Content is IHaveRibbonToMerge viewModelReport))
        {
            return;
        }

        MergeRibbon(viewModelReport.Ribbon);
    }

    private void MergeRibbon(RibbonControl ribbonToMerge)
    {
        // Unmerging first keeps commands from previously shown content out of the ribbon; with a
        // null ribbonToMerge, the ribbon is simply left unmerged.
        RibbonControl.UnMerge();

        if (ribbonToMerge != null)
        {
            RibbonControl.IsMinimized = false;
            RibbonControl.IsEnabled = true;
            RibbonControl.Merge(ribbonToMerge);
        }
    }

    /// <summary>
    /// Exposing the control through IHaveRibbonToMerge lets a parent merge this view's ribbon the
    /// same way MergeContentControl merges its content.
    /// </summary>
    public RibbonControl Ribbon => RibbonControl;
}
