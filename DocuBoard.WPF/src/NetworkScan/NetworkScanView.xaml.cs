/*
 * Code-behind for the network scan view. It takes its view model from Caliburn.Micro's IoC
 * container and keeps the output text box scrolled to its end.
 */
using DevExpress.Xpf.Editors;
using System;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.NetworkScan
{
    public partial class NetworkScanView : UserControl
    {
        public NetworkScanView()
        {
            InitializeComponent();
            this.DataContext = Caliburn.Micro.IoC.Get<NetworkScanViewModel>();
        }

        private void BaseEdit_OnEditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            try
            {
                if (OutputTextEdit.IsEnabled)
                {
                    // SystemIdle priority delays the scroll until layout has taken in the new
                    // text, so ScrollToEnd reaches the true end.
                    Dispatcher.BeginInvoke((Action)(() =>
                    {
                        var childOfChild = OutputTextEdit.EditCore as TextBox;
                        childOfChild?.ScrollToEnd();
                    }), System.Windows.Threading.DispatcherPriority.SystemIdle);
                }
            }
            catch { }
        }
    }
}
