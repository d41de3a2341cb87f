/*
 * Code-behind for a user control that loads its XAML layout and hands out the ribbon declared
 * there through IHaveRibbonToMerge.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Ribbon;
using Zenvirix.DevExpressControls.Interfaces;

namespace DocuBoard.WPF.Views.AntiVirManagment.ConfigurationPolicy
{
    public partial class AntiVirExclusionsView : UserControl, IHaveRibbonToMerge {
        public AntiVirExclusionsView() {
            InitializeComponent();
        }

        public RibbonControl Ribbon {
            get { return MyRibbonControl; }
        }
    }
}
