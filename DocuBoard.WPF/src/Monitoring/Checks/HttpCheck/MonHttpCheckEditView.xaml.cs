/*
 * Builds the HTTP check editor and focuses its URL field once InitializeComponent has created it.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Checks.HttpCheck
{
    public partial class MonHttpCheckEditView : UserControl
    {
        public MonHttpCheckEditView()
        {
            InitializeComponent();
            UrlEdit.Focus();
        }
    }
}
