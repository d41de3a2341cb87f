/*
 * Hosts the contact-person view and exposes its ribbon control through IHaveRibbonToMerge, so a
 * containing shell can merge that ribbon.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Ribbon;
using Zenvirix.DevExpressControls.Interfaces;

namespace DocuBoard.WPF.Views.Administration.Customer.ContactPersons
{
    public partial class CustomerContactPersonView : UserControl, IHaveRibbonToMerge
    {
        public CustomerContactPersonView()
        {
            InitializeComponent();
        }

        public RibbonControl Ribbon => RibbonControl;
    }
}
