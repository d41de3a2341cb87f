/*
 * Lists the network drives mapped on one device as child tree items and as grid rows. Initialize
 * fetches the drives by device I3D and adds one HardwareMappedDriveTreeItemViewModel per drive, so
 * the children are filled here rather than in a LoadData override. Data is rebuilt from the
 * children's MappedDrive objects on each read, so it only reflects the drives added so far.
 */
using Caliburn.Micro;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using System;
using System.Collections.Generic;
using System.Linq;
using Bradefen.Data.WebServices.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using DocuBoard.WPF.Converter;
using Zenvirix.MVVM.Util.Interfaces;
using System.Windows.Media.Imaging;
using DocuBoard.WPF.Views.DataExplorer;
using Zenvirix.MVVM.Util.Util;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Hardware.HardwareMappedDrive
{
    public class HardwareMappedDriveRootTreeItemViewModel : TreeItemViewModel
    {
        private readonly IAssetManagementServerService _serverService;

        public HardwareMappedDriveRootTreeItemViewModel(IEventAggregator eventAggregator, IAssetManagementServerService serverService) : base(eventAggregator)
        {
            _serverService = serverService;
            Image = new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.Documents);
        }

        public override string DisplayText => LocalizedStrings.HardwareMappedDriveRootTreeItemViewModel_NetzwerkLaufwerke;

        /// <summary>
        /// The two size columns pass a LongToBytesStringConverter, so those values are converted at
        /// display time while the DTO properties stay unchanged.
        /// </summary>
        public override DisplayColumn[] Columns
        {
            get
            {
                return
               [
                   new DisplayColumn(LocalizedStrings.HardwareMappedDriveRootTreeItemViewModel_Kürzel, nameof(AssetManagementMappedDriveDTO.DriveLetter)),
                       new DisplayColumn(LocalizedStrings.HardwareMappedDriveRootTreeItemViewModel_GB, nameof(AssetManagementMappedDriveDTO.GB), null,false,null,new LongToBytesStringConverter()),
                           new DisplayColumn(LocalizedStrings.HardwareMappedDriveRootTreeItemViewModel_FreieGB, nameof(AssetManagementMappedDriveDTO.FreeGB), null,false,null,new LongToBytesStringConverter()),
                               new DisplayColumn(LocalizedStrings.HardwareMappedDriveRootTreeItemViewModel_DatenträgerName, nameof(AssetManagementMappedDriveDTO.DiscName)),
                                   new DisplayColumn(LocalizedStrings.HardwareMappedDriveRootTreeItemViewModel_DatenträgerSeriennummer, nameof(AssetManagementMappedDriveDTO.DiscSerialNumber)),
                                       new DisplayColumn(LocalizedStrings.PackageSourceView_Pfad, nameof(AssetManagementMappedDriveDTO.DriveName))
               ];
            }
        }


        public override IList<object> Data => Children.OfType<HardwareMappedDriveTreeItemViewModel>().Select(f => f.MappedDrive).Cast<object>().ToList();

        /// <summary>
        /// Because this is async void, the call returns at the first await and the children are
        /// added later, once the service answers, and callers cannot await the load.
        /// </summary>
        public async void Initialize(int deviceI3D)
        {
            var result = await _serverService.GetAssetManagementMappedDriveByDeviceI3D(deviceI3D);

            // Children is not cleared here, so calling Initialize again appends another set of
            // items.
            foreach (var mappedDrive in result.Data.EmptyIfNull())
            {
                var guiItem = IoC.Get<HardwareMappedDriveTreeItemViewModel>();
                guiItem.Initialize(mappedDrive);
                Children.Add(guiItem);
            }
        }
    }
}
