/*
 * Code-behind for the patch management shell that applies feature flags to two ribbon buttons when
 * it is built. Whenever the bound PatchShellViewModel reports a processed activation, it rebuilds
 * its own ribbon by merging in the ribbon of the content currently shown.
 */
#region

using System;
using System.Windows;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Ribbon;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using Zenvirix.DevExpressControls.Interfaces;

#endregion

namespace DocuBoard.WPF.Views.Shell.PatchManagement
{
    /// <summary>
    /// Interaction logic for PatchShellView.xaml
    /// </summary>
    public partial class PatchShellView : IHaveRibbonToMerge
    {
        public PatchShellView()
        {
            InitializeComponent();

            // The handler subscribes only when the new data context is a PatchShellViewModel; any
            // other context is ignored.
            DataContextChanged += OnDataContextChanged;

            DeploymentRibbonButton.IsEnabled = !Features.DalrotiaSmallLicense;
            UninstallRibbonButton.IsVisible = Features.Uninstall;
        }

        public PatchShellViewModel ViewModel => DataContext as PatchShellViewModel;

        public RibbonControl Ribbon => MainRibbon;

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (ViewModel == null)
            {
                return;
            }

            ViewModel.ActivationProcessed += ViewModelOnActivationProcessed;
        }

        private void ViewModelOnActivationProcessed(object sender, EventArgs e)
        {
            // Unmerging first drops the previous content's ribbon, so only the current content's
            // tabs stay merged.
            Ribbon.UnMerge();

            if (MainContent.Content is IHaveRibbonToMerge ribbonControl && ribbonControl.Ribbon != null)
            {
                Ribbon.Merge(ribbonControl.Ribbon);
            };
        }
    }
}
