/*
 * Code-behind for the security shell, working like the patch shell view. Feature flags decide
 * which security ribbon buttons are shown or enabled. After each activation processed by
 * SecurityShellViewModel, the shell ribbon is reset and the current content's ribbon, if it has
 * one, is merged in.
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

namespace DocuBoard.WPF.Views.Shell.Security
{
    /// <summary>
    /// Interaction logic for SecurityShellView.xaml
    /// </summary>
    public partial class SecurityShellView : IHaveRibbonToMerge
    {
        public SecurityShellView()
        {
            InitializeComponent();

            DataContextChanged += OnDataContextChanged;

            BitlockerRibbonButton.IsVisible = Features.BitlockerManagement;
            CyberSafeRibbonButton.IsVisible = false;
            NtfsRibbonButton.IsVisible = Features.AutorisationAnalysis;
            // Visibility and enablement are set separately, so under DalrotiaSmallLicense the NTFS
            // and security center buttons can stay visible but disabled.
            NtfsRibbonButton.IsEnabled = !Features.DalrotiaSmallLicense;
            SecurityCenterRibbonButton.IsVisible = Features.SecurityCenter;
            SecurityCenterRibbonButton.IsEnabled = !Features.DalrotiaSmallLicense;
            AntivirusManagementRibbonButton.IsVisible = Features.AntivirusManagment;
        }

        public SecurityShellViewModel ViewModel => DataContext as SecurityShellViewModel;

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
            Ribbon.UnMerge();

            // Content without its own ribbon, or with a null ribbon, leaves the shell ribbon
            // unmerged.
            if (MainContent.Content is IHaveRibbonToMerge ribbonControl && ribbonControl.Ribbon != null)
            {
                Ribbon.Merge(ribbonControl.Ribbon);
            };
        }
    }
}
