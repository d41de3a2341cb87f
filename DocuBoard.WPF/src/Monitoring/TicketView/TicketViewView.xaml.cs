/*
 * WPF user control code-behind that exposes its own ribbon so a host window can merge it.
 */
using DevExpress.Xpf.Ribbon;
using Zenvirix.DevExpressControls.Interfaces;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.TicketView
{
    public partial class TicketViewView : UserControl, IHaveRibbonToMerge
    {
        public TicketViewView()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Returns the ribbon control from this control's markup, satisfying IHaveRibbonToMerge.
        /// </summary>
        public RibbonControl Ribbon { get { return MyRibbonControl; } }
    }
}
