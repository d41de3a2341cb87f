/*
 * Code-behind that only loads the view's XAML-defined component tree.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.AntivirusPolicyManagement
{
    public partial class AntiVirPolicyView
    {
        public AntiVirPolicyView()
        {
            InitializeComponent();
        }
    }
}
