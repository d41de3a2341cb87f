/*
 * Tree node for one scanned port under a network scan host, showing the port number as its text
 * and a status icon chosen by GetImage.
 */
using System.Windows.Media;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.NMap;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.DataExplorer.CustomerDetails.CustomerDashboard.TreeItems
{
    public class NetworkScanDashboardPortTreeItemViewModel : TreeItemViewModel
    {
        public NetworkScanDashboardPortTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
        }

        /// <summary>
        /// Must run before DisplayText is read, since DisplayText dereferences Port; it also
        /// computes the initial icon.
        /// </summary>
        public void Initialize(AssetManagementNetworkScanPortDTO port)
        {
            Port = port;
            Image = GetImage();
        }

        public AssetManagementNetworkScanPortDTO Port { get; set; }

        public override string DisplayText => Port.Port.ToString();

        private bool _isParent = false;

        /// <summary>
        /// A changed value rebuilds the icon before notifying; an equal value is ignored.
        /// </summary>
        public bool IsParent
        {
            get => _isParent;
            set
            {
                if (value == _isParent)
                {
                    return;
                }

                _isParent = value;
                Image = GetImage();
                NotifyOfPropertyChange(()=>IsParent);
            }
        }

        /// <summary>
        /// Without a Port there is no icon. Non-parent nodes map Ok to CloseTicket and Pending to
        /// Warning, and other statuses to null. Parent nodes always get null.
        /// </summary>
        private ImageSource GetImage()
        {
            if (Port is null)
            {
                return null;
            }

            if (!IsParent)
            {
                switch (Port.Status)
                {
                    case AssetManagementNetworkScanStatus.Ok:
                        return new BitmapImage(ResourceLinks.CloseTicket);
                    case AssetManagementNetworkScanStatus.Pending:
                        return new BitmapImage(ResourceLinks.Warning);
                }
            }
            return null;
        }
    }
}
