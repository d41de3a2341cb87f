/*
 * Code-behind for the SSL check editor that loads its layout and puts keyboard focus on the URL
 * field.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Checks.SslCheck
{
    /// <summary>
    /// Interaction logic for MonSslCheckEditView.xaml
    /// </summary>
    public partial class MonSslCheckEditView : UserControl
    {
        public MonSslCheckEditView()
        {
            InitializeComponent();
            // Runs after InitializeComponent, which creates UrlEdit.
            UrlEdit.Focus();
        }
    }
}
