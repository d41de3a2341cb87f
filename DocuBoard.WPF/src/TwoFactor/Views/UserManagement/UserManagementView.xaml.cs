/*
 * Code-behind for a user control that exposes MyRibbonControl through IHaveRibbonToMerge as its
 * Ribbon and keeps a reference to a UserManagementViewModel once one becomes its DataContext.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Ribbon;
using Zenvirix.DevExpressControls.Interfaces;

namespace DocuBoard.WPF.Views.TwoFactor.Views.UserManagement
{
    public partial class UserManagementView : UserControl, IHaveRibbonToMerge
    {
        private UserManagementViewModel _viewModel;
        public UserManagementView()
        {
            InitializeComponent();
            DataContextChanged += OnDataContextChanged;

        }

        public RibbonControl Ribbon => MyRibbonControl;

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // A null or other DataContext is ignored, so _viewModel keeps the last
            // UserManagementViewModel it received.
            if (!(DataContext is UserManagementViewModel viewModel)) return;

            _viewModel = viewModel;
        }
    }
}
