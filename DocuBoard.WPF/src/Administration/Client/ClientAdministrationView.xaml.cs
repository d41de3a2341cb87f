/*
 * Switches the client administration screen between its two tabs in response to ribbon, grid and
 * mouse events. New, edit and a double-clicked grid row open the client details tab, while delete
 * and the mouse back button return to the list of all clients. The handlers touch no client data.
 */
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows;
using DevExpress.Xpf.LayoutControl;

namespace DocuBoard.WPF.Views.Administration.Client
{
    /// <summary>
    /// Interaction logic for ClientAdministrationView.xaml
    /// </summary>
    public partial class ClientAdministrationView : UserControl
    {
        private ClientAdministrationViewModel _viewmodel;

        public ClientAdministrationView()
        {
            InitializeComponent();
            // This is read after InitializeComponent so that a DataContext set in the XAML is
            // seen. The as-cast leaves the field null when the DataContext is not a
            // ClientAdministrationViewModel.
            _viewmodel = DataContext as ClientAdministrationViewModel;
        }

        private void ribbonNew_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            tabControl.SelectTab(tabClientDetails);
        }

        private void ribbonEdit_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            tabControl.SelectTab(tabClientDetails);
        }

        private void tabControl_SelectedTabChildChanged(object sender, ValueChangedEventArgs<FrameworkElement> e)
        {

        }

        private void ribbonDelete_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            // The tab is switched only when the list is not already showing.
            if(tabControl.SelectedTabChild != tabAllClients)
                tabControl.SelectTab(tabAllClients);
        }

        private void tabTextControl_SelectedTabChildChanged(object sender, ValueChangedEventArgs<FrameworkElement> e)
        {
            
        }

        private void dgrMandatorsView_RowDoubleClick(object sender, RowDoubleClickEventArgs e)
        {
            tabControl.SelectTab(tabClientDetails);
        }

        private void tabClientDetails_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // XButton1 is the first extended mouse button, usually mapped to back. Every other
            // button is ignored.
            if(e.ChangedButton == MouseButton.XButton1)
                tabControl.SelectTab(tabAllClients);
        }
    }
}
