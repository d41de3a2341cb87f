/*
 * Keeps the monitoring shell's ribbon in step with the content it shows. Once a
 * MonitoringShellViewModel becomes the data context, the view handles its ActivationProcessed
 * event by rebuilding the ribbon from the current content's ribbon, if that content offers one.
 */
using System.Windows;
using System.Windows.Controls;

using Caliburn.Micro;

using DevExpress.Xpf.Ribbon;

using DocuBoard.Common.Extensions;

using Bradefen.Interfaces.Administration.Connections;

using Zenvirix.DevExpressControls.Interfaces;

namespace DocuBoard.WPF.Views.Monitoring.MonitoringShell
{
    /// <summary>
    /// Interaction logic for MonitoringShellView.xaml
    /// </summary>
    public partial class MonitoringShellView : UserControl, IHaveRibbonToMerge
    {
        public MonitoringShellView()
        {
            InitializeComponent();

            // The Lost and Found button is hidden only for Contact logins, and this is checked
            // once, at construction.
            LostAndFoundRibbonButton.IsVisible = TicketManager.LoginKind != WebLoginType.Contact;

            DataContextChanged += OnDataContextChanged;
        }

        public MonitoringShellViewModel ViewModel
        {
            get { return DataContext as MonitoringShellViewModel; }
        }

        /// <summary>
        /// Exposes MainRibbon through the same interface this view looks for on its content.
        /// </summary>
        public RibbonControl Ribbon => MainRibbon;

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            if (ViewModel == null)
                return;

            ViewModel.ActivationProcessed += ViewModelOnActivationProcessed;
        }

        private void ViewModelOnActivationProcessed(object sender, ActivationProcessedEventArgs activationProcessedEventArgs)
        {
            // Unmerging first drops the previous content's ribbon, so ribbons from earlier content
            // don't pile up.
            Ribbon.UnMerge();
            var haveRibbonToMerge = MainContent.Content as IHaveRibbonToMerge;
            if (haveRibbonToMerge?.Ribbon != null)
                Ribbon.Merge(haveRibbonToMerge.Ribbon);
        }
    }
}
