/*
 * Represents a single printer under the printer root node, labelled with the printer's name. It
 * exposes the printer's DTO as its only data row, with a hidden DeviceID column and a Name column.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Hardware.HardwarePrinter
{
    public class HardwarePrinterTreeItemViewModel : TreeItemViewModel
    {
        #region Attributes

        /// <summary>
        /// Null until Initialize assigns it. DisplayText dereferences it and Data returns it, so
        /// the root initializes the item before adding it.
        /// </summary>
        public AssetManagementPrinterDTO Printer { get; set; }

        /// <inheritdoc cref="TreeItemAttribute.DisplayText" />
        public override string DisplayText => Printer.Name ?? string.Empty;

        /// <inheritdoc cref="TreeItemAttribute.Data" />
        public override IList<object> Data => new object[] { Printer };
        
        /// <inheritdoc cref="TreeItemAttribute.Columns" />
        public override DisplayColumn[] Columns => new[]
        {
            new DisplayColumn(nameof(AssetManagementPrinterDTO.DeviceID), nameof(AssetManagementPrinterDTO.DeviceID), visible: false,
                minWidth: 170),
            new DisplayColumn(nameof(AssetManagementPrinterDTO.Name), nameof(AssetManagementPrinterDTO.Name))
        };

        #endregion

        #region Constructor

        /// <summary>
        ///     Initializes a new instance of the <see cref="HardwarePrinterTreeItemViewModel" /> class.
        /// </summary>
        /// <param name="eventAggegator">Message Bus</param>
        public HardwarePrinterTreeItemViewModel(IEventAggregator eventAggegator)
            : base(eventAggegator)
        {
            Image = new BitmapImage(ResourceLinks.PrinterCountBlack);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Stores the DTO passed from the root's LoadData. The root's Data reads it back from here,
        /// and that is the object DetailsRequested compares against.
        /// </summary>
        public void Initialize(AssetManagementPrinterDTO printer)
        {
            Printer = printer;
        }


        #endregion
    }
}
