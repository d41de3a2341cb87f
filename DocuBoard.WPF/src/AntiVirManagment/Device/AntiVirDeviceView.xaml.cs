/*
 * Code-behind that loads the view's XAML and exposes its named ribbon through IHaveRibbonToMerge,
 * so a hosting shell can merge it.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Ribbon;
using Zenvirix.DevExpressControls.Interfaces;

namespace DocuBoard.WPF.Views.AntiVirManagment.Device
{
    public partial class AntiVirDeviceView : UserControl, IHaveRibbonToMerge
    {
        public AntiVirDeviceView()
        {
            InitializeComponent();
        }

        public RibbonControl Ribbon => MyRibbonControl;
    }
}
