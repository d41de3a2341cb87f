/*
 * Keeps the shell's ribbon in step with its main content: when the view model reports a finished
 * activation, any merged ribbon is removed and the content's own ribbon, if it offers one, is
 * merged in.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Ribbon;
using Zenvirix.DevExpressControls.Interfaces;

namespace DocuBoard.WPF.Views.Shell
{
    /// <summary>
    /// Interaction logic for ShellView.xaml
    /// </summary>
    public partial class ShellView : UserControl, IHaveRibbonToMerge
    {
        public ShellView()
        {
            InitializeComponent();
            // The view model is only known once the DataContext is set, so the event is hooked
            // there.
            DataContextChanged += OnDataContextChanged;
        }

        public ShellViewModel ViewModel
        {
            get { return DataContext as ShellViewModel; }
        }

        public RibbonControl Ribbon => RitterRibbon;

        void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            if (ViewModel == null)
                return;

            ViewModel.ActivationProcessed += ViewModelOnActivationProcessed;
        }
        private void ViewModelOnActivationProcessed(object sender, Caliburn.Micro.ActivationProcessedEventArgs activationProcessedEventArgs)
        {
            // Unmerging first keeps the previous content's ribbon from lingering.
            Ribbon.UnMerge();

            // Content that is not IHaveRibbonToMerge, or whose Ribbon is null, leaves the shell
            // ribbon unmerged.
            if ((MainContent.Content as IHaveRibbonToMerge)?.Ribbon != null)
                Ribbon.Merge((MainContent.Content as IHaveRibbonToMerge)?.Ribbon);
        }
    }
}
