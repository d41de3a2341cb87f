/*
 * Holds the data a Hyper-V host screen binds to: the host's service DTO and lists of computer and
 * switch tree items. Initialize assigns all three through their setters. Each setter raises a
 * property-change notification, so bound views refresh. Because the lists are plain List
 * instances, adding to or removing from them later raises nothing; only assigning a new list
 * notifies.
 */
using Caliburn.Micro;
using DocuBoard.WPF.Resources;
using System.Collections.Generic;
using Bradefen.Data.WebServices.Monitoring;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.HyperV.Views.HyperVHost
{
    public class HyperVHostViewModel : Screen
    {
        private Bradefen.Data.WebServices.Monitoring.AssetManagementHVSystemServiceDTO _hvSystemServiceDto;
        private List<HyperVComputerTreeItemViewModel> _hyperVComputerTreeItems;
        private List<HyperVSwitchTreeItemViewModel> _switchTreeItemViewModels;

        public AssetManagementHVSystemServiceDTO HvSystemServiceDto
        {
            get { return _hvSystemServiceDto; }
            set
            {
                _hvSystemServiceDto = value;
                // Called without an argument, the notification uses the calling property's name.
                NotifyOfPropertyChange();
            }
        }

        public List<HyperVComputerTreeItemViewModel> HyperVComputerTreeItems
        {
            get { return _hyperVComputerTreeItems; }
            set
            {
                _hyperVComputerTreeItems = value;
                NotifyOfPropertyChange();
            }
        }

        public List<HyperVSwitchTreeItemViewModel> SwitchTreeItemViewModels
        {
            get { return _switchTreeItemViewModels; }
            set
            {
                _switchTreeItemViewModels = value;
                NotifyOfPropertyChange();
            }
        }


        /// <summary>
        /// Stores the given list references as they are. Later changes the caller makes to those
        /// lists are seen here, but without any notification.
        /// </summary>
        public void Initialize(AssetManagementHVSystemServiceDTO hvSystemServiceDto, List<HyperVComputerTreeItemViewModel> hyperVComputerTreeItems, List<HyperVSwitchTreeItemViewModel> switchTreeItemViewModels)
        {
            HvSystemServiceDto = hvSystemServiceDto;
            HyperVComputerTreeItems = hyperVComputerTreeItems;
            SwitchTreeItemViewModels = switchTreeItemViewModels;
        }
    }
}
