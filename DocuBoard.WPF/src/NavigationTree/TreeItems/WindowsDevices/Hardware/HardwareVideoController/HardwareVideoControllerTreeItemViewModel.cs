/*
 * Wraps one video controller record as a navigation-tree leaf, labelled with the controller's
 * name. It serves that record as a one-row grid data set under the same three columns its root
 * node uses. The root gets it from the container and hands over the record through Initialize.
 */
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Common.Helper;
using DocuBoard.DataObjects;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Hardware.HardwareVideoController
{
    public class HardwareVideoControllerTreeItemViewModel : TreeItemViewModel
    {
        public HardwareVideoControllerTreeItemViewModel(IEventAggregator eventAggegator) : base(eventAggegator)
        {
            Image = new BitmapImage(ResourceLinks.VideoController);
        }

        /// <summary>
        /// This must be set, by Initialize or directly, before DisplayText is read, because that
        /// getter dereferences it without a check.
        /// </summary>
        public AssetManagementVideoControllerDTO VideoController { get; set; }

        public override string DisplayText
        {
            get
            {
                // A null name yields an empty label instead of null.
                return VideoController.Name ?? "";
            }
        }

        public override System.Collections.Generic.IList<object> Data
        {
            // A new single-element array is built per read, holding the same record reference the
            // root's Data list contains.
            get { return new object[] { VideoController }; }
        }

        public override DisplayColumn[] Columns
        {
            get
            {
                return new[]
                {
                    new DisplayColumn(HardwareVideoControllerConstants.ColumnNameDeviceId, HardwareVideoControllerConstants.ColumnNameDeviceId, width: 200),
                    new DisplayColumn(LocalizedStrings.Beschreibung, HardwareVideoControllerConstants.ColumnNameDescription, width: 200),
                    new DisplayColumn(HardwareVideoControllerConstants.ColumnHeaderAddress, HardwareVideoControllerConstants.ColumnNameAddress)
                };
            }
        }

        public void Initialize(AssetManagementVideoControllerDTO videoController)
        {
            VideoController = videoController;
        }
    }
}
