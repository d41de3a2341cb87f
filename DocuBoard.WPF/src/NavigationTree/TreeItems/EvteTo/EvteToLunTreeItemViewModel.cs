/*
 * Shows the storage LUNs of one virtual machine as a tree node whose grid rows are the LUN DTOs
 * themselves. Initialize fetches the LUNs for the given machine id from a service resolved through
 * IoC and keeps them in Luns, which Data returns, so it must complete before Data is read.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.Lists;
using DocuBoard.Common.Converter;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.EvteTo
{
    public class EvteToLunTreeItemViewModel : TreeItemViewModel
    {
        public EvteToLunTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            Image = new BitmapImage(ResourceLinks.HDD);
        }

        public override DisplayColumn[] Columns => new DisplayColumn[]
        {
            new DisplayColumn(BradefenResources.LabelName, nameof(AssetManagementVirtualLunsDTO.LUN)),
            new DisplayColumn(LocalizedStrings.EvteToLunTreeItemViewModel_LunTyp, nameof(AssetManagementVirtualLunsDTO.LT)),
            new DisplayColumn(LocalizedStrings.SmartCheckOutputResultDetailsView_Modell, nameof(AssetManagementVirtualLunsDTO.MDL), width: 300),
            new DisplayColumn(LocalizedStrings.MonEvteToCheckEditView_Seriennummer, nameof(AssetManagementVirtualLunsDTO.BSN), width: 250),
        };

        /// <summary>
        /// Returns a new list on each read, cast to object; Luns is null until Initialize has
        /// completed, so reading this earlier throws.
        /// </summary>
        public override IList<object> Data => Luns.Cast<object>().ToList();

        public List<AssetManagementVirtualLunsDTO> Luns { get; private set; }

        /// <summary>
        /// A constant label, the same whatever LUNs are loaded.
        /// </summary>
        public override string DisplayText => BradefenResources.LabelMemory;

        public async Task Initialize(int machineI3D)
        {
            // The filter holds a single machine id wrapped in a list, so only that machine's LUNs
            // are requested.
            var luns = await IoC.Get<IAssetManagementHvServerService>().GetAssetManagementVirtualLunsDetailsByFilter(new AssetManagementVirtualLunsRequestDTO()
            {
                Filter = new AssetManagementVirtualLunsFilter
                {
                    VirtualMachineI3Ds = machineI3D.ObjectToList()
                }
            });

            // The result is copied into a new list that this node owns and that later reads of
            // Data draw from.
            Luns = new List<AssetManagementVirtualLunsDTO>(luns.Data.Result);
        }
    }
}
