/*
 * Represents one Windows service as a leaf node and shows its DTO as a single grid row.
 * ServiceRootTreeItemViewModel resolves an instance, calls Initialize with a service DTO, and adds
 * it to its Children. The DTO then supplies the node text through Caption and the one row in Data.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Zenvirix.MVVM.Util.Util.Extensions;
using System.Collections.Generic;
using DisplayColumn = DocuBoard.WPF.Views.DataExplorer.DynamicGridView.DisplayColumn;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Software
{
    public class ServiceTreeItemViewModel : TreeItemViewModel
    {
        public ServiceTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            Image = ResourceLinks.Dienste.GetCachedImage();
        }

        /// <summary>
        /// Initialize must be called before DisplayText is read, because DisplayText dereferences
        /// Service; until then Data holds one null entry.
        /// </summary>
        public AssetManagementServiceDTO Service { get; private set; }
        public override string DisplayText => Service.Caption;

        /// <summary>
        /// These are the same columns, in the same order, as the root service grid, with narrower
        /// fixed widths on display name and name and no width on the caption column.
        /// </summary>
        public override DisplayColumn[] Columns => new[]
        {

            new DisplayColumn(LocalizedStrings.MonEditBundleAssignmentConditionView_Anzeigename,
                nameof(AssetManagementServiceDTO.DisplayName),width:190),

            new DisplayColumn(LocalizedStrings.DeploymentRuleConfigurationView_Bezeichnung,
                nameof(AssetManagementServiceDTO.Name),width:190),

            new DisplayColumn(LocalizedStrings.PingCheckOutputResultDetailsView_Status,
                nameof(AssetManagementServiceDTO.Status)),

            new DisplayColumn(LocalizedStrings.DiagramViewModel_OnInitialize_Modus,
                nameof(AssetManagementServiceDTO.StartType)),

            new DisplayColumn(LocalizedStrings.ServiceRootTreeItemViewModel_Servicename,
                nameof(AssetManagementServiceDTO.Caption)),

            new DisplayColumn(LocalizedStrings.ServiceRootTreeItemViewModel_DienstKonto,
                nameof(AssetManagementServiceDTO.Account)),

            new DisplayColumn(LocalizedStrings.Beschreibung,
                nameof(AssetManagementServiceDTO.Description)),

            new DisplayColumn(LocalizedStrings.ServiceRootTreeItemViewModel_ProzessID,
                nameof(AssetManagementServiceDTO.ProcessID))
        };

        public override IList<object> Data =>
            new[] { Service };

        /// <summary>
        /// Unlike the patch item's Initialize this returns nothing, so setup is a separate
        /// statement after the instance is resolved.
        /// </summary>
        public void Initialize(AssetManagementServiceDTO service)
        {
            Service = service;
        }
    }
}
