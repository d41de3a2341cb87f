/*
 * Wraps one RAID controller record as a leaf in the navigation tree. The root node creates it
 * through the container and passes the record to Initialize. From then on the node shows the
 * controller name as its label and serves that record alone as a one-row data set, under the same
 * columns the root uses.
 */
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using DocuBoard.Common.Helper;
using DocuBoard.DataObjects;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Bradefen.Data.WebServices.Monitoring;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Hardware.HardwareRaidController
{
    public class HardwareRaidTreeItemViewModel : TreeItemViewModel
    {
        public HardwareRaidTreeItemViewModel(IEventAggregator eventAggegator) : base(eventAggegator)
        {
            Image = new BitmapImage(ResourceLinks.RAID);
        }

        /// <summary>
        /// This is null until Initialize or a caller sets it. DisplayText reads it without a check,
        /// so it must be set before the label is shown.
        /// </summary>
        public AssetManagementRAIDControllerDTO RaidController { get; set; }

        public override string DisplayText
        {
            // The ?? only covers a missing controller name, showing an empty label instead of
            // null.
            get { return RaidController.ControllerName ?? ""; }
        }

        public override System.Collections.Generic.IList<object> Data
        {
            // A new one-element array is built on each read; it holds null if no record was set.
            get { return new object[] { RaidController }; }
        }

        public override DisplayColumn[] Columns
        {
            get
            {
                return new[]
                {
                    new DisplayColumn(LocalizedStrings.HardwareRaidTreeItemViewModel_ControllerName, HardwareRaidControllerConstants.ColumnNameCaption, width:200),
                    new DisplayColumn(LocalizedStrings.MonEvteToCheckEditView_Seriennummer, HardwareRaidControllerConstants.ColumnNameSerialNumber),
                    new DisplayColumn(LocalizedStrings.HardwareRaidRootTreeItemViewModel_AktivitätsStatus, HardwareRaidControllerConstants.ColumnNameActivityStatus),
                    new DisplayColumn(LocalizedStrings.HardwareRaidRootTreeItemViewModel_DatenRedunanz, HardwareRaidControllerConstants.ColumnNameDataRedundancy),
                    new DisplayColumn(LocalizedStrings.HardwareRaidRootTreeItemViewModel_AnzahlDerBlöcke, HardwareRaidControllerConstants.ColumnNameDevicesCount),
                };
            }
        }

        public void Initialize(AssetManagementRAIDControllerDTO raidController)
        {
            RaidController = raidController;
        }
    }
}
