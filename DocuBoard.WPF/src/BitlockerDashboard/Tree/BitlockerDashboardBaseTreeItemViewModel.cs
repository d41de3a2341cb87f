/*
 * Gives dashboard tree items an encryption status image. The setter freezes the image when it can,
 * making it read-only and usable across threads, and notifies on every assignment, even when the
 * value is unchanged.
 */
using System.Windows.Media;
using Caliburn.Micro;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.BitlockerDashboard.Tree
{
    public abstract class BitlockerDashboardBaseTreeItemViewModel : TreeItemViewModel
    {
        private ImageSource _deviceEncryptionStatusImage;

        public BitlockerDashboardBaseTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        { }

        public ImageSource DeviceEncryptionStatusImage
        {
            get => _deviceEncryptionStatusImage;
            set
            {
                _deviceEncryptionStatusImage = value;
                if (_deviceEncryptionStatusImage?.CanFreeze == true)
                {
                    _deviceEncryptionStatusImage?.Freeze();
                }
                NotifyOfPropertyChange();
            }
        }
    }
}
