/*
 * Code-behind for a user control that exposes MyRibbonControl through IHaveRibbonToMerge as its
 * Ribbon and keeps a reference to a WorkgroupInformationViewModel once one becomes its
 * DataContext.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Ribbon;
using Zenvirix.DevExpressControls.Interfaces;

namespace DocuBoard.WPF.Views.TwoFactor.Views.WorkGroupInformation
{
    public partial class WorkgroupInformationView : UserControl, IHaveRibbonToMerge
    {
        private WorkgroupInformationViewModel _viewModel;
        public WorkgroupInformationView()
        {
            InitializeComponent();
            DataContextChanged += OnDataContextChanged;
        }

        public RibbonControl Ribbon => MyRibbonControl;

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // A null or other DataContext is ignored, so _viewModel keeps the last
            // WorkgroupInformationViewModel it received.
            if (!(DataContext is WorkgroupInformationViewModel viewModel)) return;

            _viewModel = viewModel;
        }
    }
}
