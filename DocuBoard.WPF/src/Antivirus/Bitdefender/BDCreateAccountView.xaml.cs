/*
 * Code-behind for the account creation view; its constructor only loads the XAML-defined content.
 */
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Antivirus.Bitdefender
{
    /// <summary>
    /// Interaction logic for BDCreateAccountView.xaml
    /// </summary>
    public partial class BDCreateAccountView : UserControl
    {
        public BDCreateAccountView()
        {
            InitializeComponent();
        }
    }
}
