/*
 * Code-behind for the policy view; its constructor only loads the XAML-defined content.
 */
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Antivirus.Bitdefender
{
    /// <summary>
    /// Interaction logic for BDPolicyView.xaml
    /// </summary>
    public partial class BDPolicyView : UserControl
    {
        public BDPolicyView()
        {
            InitializeComponent();
        }
    }
}
