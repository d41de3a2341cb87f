/*
 * Screen that exposes a bindable list of VLAN entries for the VLAN overview. The collection is
 * created once in the constructor. Initialize then replaces its contents in place, so bindings to
 * VLans keep the same instance.
 */
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs;
using Caliburn.Micro;
using System.Collections.Generic;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.Overview.Content.VLANOverview
{
    public class VlanOverviewViewModel : Screen
    {
        private BindableCollection<AssetManagementVLanDTO> _vLans;

        public VlanOverviewViewModel()
        {
            // The collection is created up front so Initialize can always call Clear and AddRange
            // without a null check.
            VLans = new BindableCollection<AssetManagementVLanDTO>();
        }

        public BindableCollection<AssetManagementVLanDTO> VLans
        {
            get => _vLans;

            set => Set(ref _vLans, value);
        }

        public void Initialize(List<AssetManagementVLanDTO> vLans)
        {
            // Clearing and refilling the existing collection keeps bound views attached, whereas
            // assigning a new collection would replace the instance they hold.
            VLans.Clear();
            VLans.AddRange(vLans);
        }
    }
}
