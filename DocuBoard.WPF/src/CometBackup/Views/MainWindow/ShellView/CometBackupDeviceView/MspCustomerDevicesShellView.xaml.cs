/*
 * Code-behind for a user control that hands its ribbon out for merging and keeps the view model it
 * receives through DataContext. Double-clicks either put the selected list item's model into edit
 * mode or run the view model's edit command.
 */
using System.Windows.Controls;
using System.Windows.Input;
using Bradefen.Controls.Interfaces;
using DevExpress.Xpf.Ribbon;

namespace DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometBackupDeviceView
{
    /// <summary>
    /// Interaktionslogik für MspCustomerDevicesShellView.xaml
    /// </summary>
    public partial class MspCustomerDevicesShellView : UserControl, IHaveRibbonToMerge
    {
        private MspCustomerDevicesShellViewModel _viewModel;

        public MspCustomerDevicesShellView()
        {
            InitializeComponent();
            // The handler stores the view model whenever DataContext is assigned, so it is
            // available by the time the double-click handlers run.
            DataContextChanged += OnDataContextChanged;
        }

        public RibbonControl Ribbon => MyRibbonControl;

        private void OnDataContextChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            if (!(DataContext is MspCustomerDevicesShellViewModel viewModel))
                return;

            _viewModel = viewModel;
        }

        private void Control_OnPreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // If nothing is selected, SelectedIndex is -1 and no container is returned. A
            // container that has not been generated also gives null, so the handler just returns.
            if (!(ProtectedItemsListBox.ItemContainerGenerator.ContainerFromIndex(ProtectedItemsListBox.SelectedIndex) is ListBoxItem item))
                return;
            
            if (!(item.Content is DeviceBackupJobsModel deviceBackupJobsModel))
                return;

            deviceBackupJobsModel.EditMode = true;
        }

        private void EditCommand_OnPreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // This relies on DataContext already holding an MspCustomerDevicesShellViewModel;
            // otherwise _viewModel is still null.
            _viewModel.EditRmmBackupCommandCommand.Execute(null);
        }
    }
}
