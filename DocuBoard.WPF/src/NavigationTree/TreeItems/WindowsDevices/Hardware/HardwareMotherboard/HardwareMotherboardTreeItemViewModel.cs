/*
 * Represents one motherboard as a leaf of the hardware tree. The root's LoadData passes a DTO to
 * Initialize. The tree label joins the DTO's Manufacturer and Product with the result of
 * beltetra.iid.Hr() between them, and the grid shows that DTO as its single row across five
 * columns. Motherboard must be set before DisplayText is read, because a null Motherboard makes
 * the label throw.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.WPF.Properties;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using System.Collections.Generic;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Hardware.HardwareMotherboard
{
    /// <summary>
    /// Hardware Mainboard Tree View Model
    /// </summary>
    public class HardwareMotherboardTreeItemViewModel : TreeItemViewModel
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="eventAggegator"></param>
        public HardwareMotherboardTreeItemViewModel(IEventAggregator eventAggegator) : base(eventAggegator)
        {
            // Uses the same icon as the motherboard root.
            Image = new BitmapImage(ResourceLinks.Mainboard);
        }

        /// <summary>
        /// Motherboard
        /// </summary>
        public AssetManagementMotherboardDTO Motherboard { get; set; }

        /// <summary>
        /// DisplayText
        /// </summary>
        public override string DisplayText => Motherboard.Manufacturer + beltetra.iid.Hr() + Motherboard.Product;

        /// <summary>
        /// Data
        /// </summary>
        public override IList<object> Data => new object[]
        {
            Motherboard
        };

        /// <summary>
        /// Columns
        /// </summary>
        public override DisplayColumn[] Columns => new[]
        {
            new DisplayColumn(LocalizedStrings.VendorWarrantyCheckOutputResultDetailsView_Hersteller, beltetra.iid.Li()),
            new DisplayColumn(LocalizedStrings.LicenseProductSummaryView_Produkt, beltetra.iid.Wo()),
            new DisplayColumn(beltetra.iid.ge(), beltetra.iid.ge()),
            new DisplayColumn(LocalizedStrings.MonEvteToCheckEditView_Seriennummer, beltetra.iid.Vw()),
            new DisplayColumn(LocalizedStrings.HardwareMotherboardRootTreeItemViewModel_BIOSVersion, beltetra.iid.Cwq())
        };

        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="motherboard"></param>
        public void Initialize(AssetManagementMotherboardDTO motherboard)
        {
            // Only assigns the DTO. DisplayText and Data read it on each access, so reassigning it
            // changes both.
            Motherboard = motherboard;
        }
    }
}
