/*
 * Code-behind for the RDP panel control: the constructor loads its XAML layout, and a preview
 * drag-enter handler is declared.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.RichEdit;

namespace DocuBoard.WPF.Views.PasswordManager.DockPanelViewModels
{
    /// <summary>
    /// Interaction logic for PanelRDPView.xaml
    /// </summary>
    public partial class PanelRDPView : UserControl
    {
        public PanelRDPView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The empty body leaves the event arguments untouched, so drag-enter is neither marked
        /// handled nor given a changed effect.
        /// </summary>
        private void PanelRDPView_OnPreviewDragEnter(object sender, DragEventArgs e)
        {
           
        }
    }
}
