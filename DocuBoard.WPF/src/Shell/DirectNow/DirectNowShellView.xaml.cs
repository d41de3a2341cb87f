/*
 * Code-behind for a WPF user control whose constructor only loads the XAML-defined layout.
 */
using DevExpress.Xpf.Ribbon;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Shell.DirectNow
{
    /// <summary>
    /// Interaktionslogik für DirectNowShellView.xaml
    /// </summary>
    public partial class DirectNowShellView : UserControl
    {
        public DirectNowShellView()
        {
            InitializeComponent();
        }
    }
}
