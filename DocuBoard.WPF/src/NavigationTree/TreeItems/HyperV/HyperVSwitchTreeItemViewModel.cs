/*
 * Shows one Hyper-V virtual switch as a navigation tree node. The host node adds it to its
 * children and then calls Initialize. Initialize stores the switch record and announces the new
 * DisplayText. LoadData fetches the switch's ports and stores them on that same record.
 * ContentViewModel passes the record to a detail view that is created once and then reused.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Common.Helper;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.HyperV.Views.VSwitch;
using Zenvirix.MVVM.Util.Interfaces;
using System.Windows;
using System.Windows.Media.Imaging;
namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.HyperV
{
    public class HyperVSwitchTreeItemViewModel : TreeItemViewModel
    {
        private readonly IAssetManagementHvServerService _hvServerService;
        private readonly IMessageManager _messageManager;

        private HvvSwitchViewModel _contentViewModel;

        public HyperVSwitchTreeItemViewModel(IEventAggregator eventAggregator, IAssetManagementHvServerService hvServerService, IMessageManager messageManager) : base(eventAggregator)
        {
            _hvServerService = hvServerService;
            Image = new BitmapImage(ResourceLinks.SwitchSmall);
            _messageManager = messageManager;
        }

        /// <summary>
        /// Null-conditional, so the text is null instead of throwing before Initialize.
        /// </summary>
        public override string DisplayText => VirtualSwitchDto?.ElementName;

        public AssetManagementHVVirtualSwitchDTO VirtualSwitchDto { get; private set; }
        public void Initialize(AssetManagementHVVirtualSwitchDTO switchDto)
        {
            VirtualSwitchDto = switchDto;
            // Needed because DisplayText is derived from VirtualSwitchDto and has no setter of its
            // own to raise the notice.
            NotifyOfPropertyChange(() => DisplayText);
        }

        public override object ContentViewModel
        {
            get
            {
                if (_contentViewModel == null)
                {
                    _contentViewModel = IoC.Get<HvvSwitchViewModel>();
                    _contentViewModel.Initialize(VirtualSwitchDto);
                }
                return _contentViewModel;
            }
        }

        public override async Task LoadData()
        {
            // Unlike DisplayText, this throws if Initialize was never called.
            Result<List<AssetManagementHVSwitchPortDTO>> result = await _hvServerService.GetAllAssetManagementHvSwitchPortByHvVirtualSwitch(VirtualSwitchDto.I3D);
            if (result.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.HyperVSwitchTreeItemViewModel_LoadData_EsIstFolgenderFehlerBeimLadenDerPortsAufgetreten01, Environment.NewLine, result.Message), LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            // The ports are stored on the same DTO instance the detail view was given. After an
            // error, the previous port list stays in place.
            VirtualSwitchDto.AssetManagementHVSwitchPortDtos = result.Data;
        }
    }
}
