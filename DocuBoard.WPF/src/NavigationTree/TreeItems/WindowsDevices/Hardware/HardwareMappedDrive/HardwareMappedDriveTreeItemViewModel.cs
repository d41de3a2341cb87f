/*
 * Holds one mapped drive's DTO for a child node of the mapped-drive root. The root gets each
 * instance from the IoC container, calls Initialize with one DTO and only then adds it to
 * Children. MappedDrive is the node's only state, and Data, DisplayText and the root's own Data
 * all read it.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using System;
using System.Collections.Generic;
using Zenvirix.MVVM.Util.Util;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Hardware.HardwareMappedDrive
{
    /// <summary>
    /// Leaf node for a single mapped drive. Its grid shows the same columns as the root, filled
    /// with just this one drive.
    /// </summary>
    public class HardwareMappedDriveTreeItemViewModel : TreeItemViewModel
    {
        public HardwareMappedDriveTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            this.Image = ResourceLinks.Images.Document;
        }

        /// <summary>
        /// Only code inside the class can set this, and Initialize is the only place that does. The
        /// root's grid rows are these same objects.
        /// </summary>
        public AssetManagementMappedDriveDTO MappedDrive { get; private set; }

        /// <summary>
        /// Before Initialize runs, this returns a one-element list that holds null.
        /// </summary>
        public override IList<object> Data => new List<object>() { MappedDrive };

        /// <summary>
        /// A new array is built on each read. GB and FreeGB are passed through
        /// LongToBytesStringConverter, just as in the root.
        /// </summary>
        public override DisplayColumn[] Columns => new DisplayColumn[] { new DisplayColumn(LocalizedStrings.HardwareMappedDriveRootTreeItemViewModel_Kürzel, nameof(AssetManagementMappedDriveDTO.DriveLetter)),
            new DisplayColumn(LocalizedStrings.HardwareMappedDriveRootTreeItemViewModel_GB, nameof(AssetManagementMappedDriveDTO.GB), converter: new Converter.LongToBytesStringConverter()),
            new DisplayColumn(LocalizedStrings.HardwareMappedDriveRootTreeItemViewModel_FreieGB, nameof(AssetManagementMappedDriveDTO.FreeGB), converter: new Converter.LongToBytesStringConverter()),
            new DisplayColumn(LocalizedStrings.HardwareMappedDriveRootTreeItemViewModel_DatenträgerName, nameof(AssetManagementMappedDriveDTO.DiscName)),
            new DisplayColumn(LocalizedStrings.HardwareMappedDriveRootTreeItemViewModel_DatenträgerSeriennummer, nameof(AssetManagementMappedDriveDTO.DiscSerialNumber)) ,
            new DisplayColumn(LocalizedStrings.PackageSourceView_Pfad, nameof(AssetManagementMappedDriveDTO.DriveName))
        };
        /// <summary>
        /// Throws NullReferenceException if the node is shown before Initialize has set
        /// MappedDrive.
        /// </summary>
        public override string DisplayText => MappedDrive.DriveName;

        /// <summary>
        /// Stores the reference as given, without copying or checking it.
        /// </summary>
        public void Initialize(AssetManagementMappedDriveDTO mappedDrive)
        {
            this.MappedDrive = mappedDrive;
        }
    }

}
