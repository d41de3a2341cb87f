/*
 * Represents one physical drive under the drive root node. It holds the drive's DTO, uses the
 * model number as its tree label, and offers the same three columns as the root, with the DTO as
 * its single data row.
 */
using System.Collections.Generic;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Hardware.HardwarePhysicalDrive
{
    public class HardwarePhysicalDriveTreeItemViewModel : TreeItemViewModel
    {
        #region Attributes

        /// <summary>
        /// Stays null until Initialize runs. DisplayText dereferences it and Data returns it, so
        /// the root calls Initialize before adding the item to the tree.
        /// </summary>
        public AssetManagementPhysicalDriveDTO PhysicalDrive { get; set; }

        /// <inheritdoc cref="TreeItemAttribute.DisplayText" />
        public override string DisplayText => PhysicalDrive.ModelNumber ?? string.Empty;

        /// <inheritdoc cref="TreeItemAttribute.Data" />
        public override IList<object> Data => new object[] { PhysicalDrive };

        /// <inheritdoc cref="TreeItemAttribute.Columns" />
        public override DisplayColumn[] Columns => new[]
        {
            new DisplayColumn(LocalizedStrings.HardwarePhysicalDriveRootTreeItemViewModel_KapazitätInGB, nameof(AssetManagementPhysicalDriveDTO.Capacity)),
            new DisplayColumn(LocalizedStrings.HardwarePhysicalDriveRootTreeItemViewModel_Modellnummer, nameof(AssetManagementPhysicalDriveDTO.ModelNumber), minWidth: 200),
            new DisplayColumn(LocalizedStrings.MonEvteToCheckEditView_Seriennummer, nameof(AssetManagementPhysicalDriveDTO.SerialNumber))
        };

        #endregion

        #region Constructor

        /// <summary>
        ///     Initializes a new instance of the <see cref="HardwarePhysicalDriveTreeItemViewModel" /> class.
        /// </summary>
        /// <param name="eventAggegator">Message Bus</param>
        public HardwarePhysicalDriveTreeItemViewModel(IEventAggregator eventAggegator)
            : base(eventAggegator)
        {
            Image = new BitmapImage(ResourceLinks.PhysicalDevice);
        }

        #endregion

        #region Methods

        /// <summary>
        /// The root's LoadData calls this right after resolving the item from the container. The
        /// Capacity the root already converted to gigabytes is what this item shows, and the root's
        /// Data and DetailsRequested read this property back.
        /// </summary>
        public void Initialize(AssetManagementPhysicalDriveDTO physicalDrive)
        {
            PhysicalDrive = physicalDrive;
        }
        
        #endregion
    }
}
