/*
 * WPF user control code-behind that loads its markup and exposes its DevExpress ribbon.
 */
using DevExpress.Xpf.Ribbon;
using System.Windows;
using System.Windows.Controls;

namespace Bradefen.Controls.AccountContracts
{
    /// <summary>
    /// Interaction logic for AccountContractDetailsView.xaml
    /// </summary>
    public partial class AccountContractDetailsView : UserControl
    {
        public AccountContractDetailsView()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Read-only and re-evaluated on each access, so callers always get the ribbon the view
        /// currently holds.
        /// </summary>
        public RibbonControl Ribbon => RibbonControl;
    }
}
