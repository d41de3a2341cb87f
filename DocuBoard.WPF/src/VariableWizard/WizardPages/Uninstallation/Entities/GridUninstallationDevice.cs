/*
 * A tree node for one device in the uninstallation grid, holding publisher nodes as children and
 * deriving a three-state check from them. One constructor takes an optional online flag and starts
 * with no children. The other groups a software list into publisher nodes and then pings the
 * device to set IsOnline. The Children setter moves OnChecked subscriptions from the old
 * collection to the new one. Any child check makes the device raise a change notification for its
 * own IsChecked.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DevExpress.Mvvm.Native;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Resources;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Uninstallation.Entities
{
    public class GridUninstallationDevice : PropertyChangedBase
    {
        public GridUninstallationDevice(AssetManagementDeviceDTO device, string os, bool? isOnline = null)
        {
            Device = device;
            OS = os;
            // A missing online flag is treated as offline.
            IsOnline = isOnline.GetValueOrDefault();
            Children = new ObservableCollection<GridUninstallationDeviceSoftwarePublisher>();
            // With no children the getter returns this stored value, so a new device reads as
            // unchecked.
            IsChecked = false;
        }

        public AssetManagementDeviceDTO Device
        {
            get { return _device; }
            set
            {
                if (Equals(value, _device))
                    return;

                _device = value;

                NotifyOfPropertyChange(() => Device);
            }
        }

        private AssetManagementDeviceDTO _device;

        public ObservableCollection<GridUninstallationDeviceSoftwarePublisher> Children
        {
            get { return _children; }
            set
            {
                // Detaches from the previous children so that they stop notifying this device
                // after the swap.
                if (_children != null)
                    _children.ForEach(x =>
                    {
                        if (x.OnChecked != null)
                            x.OnChecked -= OnChecked;

                    });

                _children = value;

                _children.ForEach(x => x.OnChecked += OnChecked);
                NotifyOfPropertyChange(() => Children);
            }
        }

        /// <summary>
        /// Only raises the notification. The actual state is recomputed from the children in the
        /// IsChecked getter.
        /// </summary>
        private void OnChecked(object sender, System.EventArgs eventArgs)
        {
            NotifyOfPropertyChange(() => IsChecked);
        }

        private ObservableCollection<GridUninstallationDeviceSoftwarePublisher> _children;

        public bool IsOnline
        {
            get { return _isOnline; }
            set
            {
                if (value == _isOnline)
                    return;

                _isOnline = value;

                NotifyOfPropertyChange(() => IsOnline);
            }
        }

        public string OS
        {
            get { return _os; }
            set
            {
                if (value == _os)
                    return;

                _os = value;

                NotifyOfPropertyChange(() => OS);
            }
        }

        public bool? IsChecked
        {
            get
            {
                // Children true and false give null (indeterminate), all true gives true, and all
                // false gives false. Without children the last assigned value is returned.
                if (Children.Any())
                {
                    if (Children.All(x => x.IsChecked == true))
                        _isChecked = true;
                    else if (Children.Any(x => x.IsChecked == true || x.IsChecked == null))
                        _isChecked = null;
                    else
                        _isChecked = false;
                }

                return _isChecked;
            }
            set
            {
                // An indeterminate value is not pushed down. True or false is cascaded to every
                // publisher node, and from there on down the tree.
                if (value != null)
                    Children?.ForEach(x =>
                    {
                        x.IsChecked = value.Value;
                    });

                _isChecked = value;

                NotifyOfPropertyChange(() => IsChecked);
            }
        }

        private bool _isOnline;
        private bool? _isChecked;
        private string _os;

        public GridUninstallationDevice(List<AssetManagementApplicationDTO> software, AssetManagementDeviceDTO device,
            string os)
        {
            Device = device;
            OS = os;

            // The work before the first await runs synchronously, so Children is already built
            // when the constructor returns. Only IsOnline is filled in later.
            Initialize(software).Forget();
        }

        private async Task Initialize(List<AssetManagementApplicationDTO> software)
        {
            var children = new ObservableCollection<GridUninstallationDeviceSoftwarePublisher>();
            // Groups by exact publisher string. Null and blank publishers form separate groups,
            // and the publisher node labels each of them as unknown.
            foreach (var publisher in software.Select(x => x.Publisher).Distinct())
            {
                var uiChild = new GridUninstallationDeviceSoftwarePublisher(software.Where(x => x.Publisher == publisher)
                    .ToList());
                children.AddSorted(uiChild, x => x.DisplayName);
            }

            // Assigning through the setter subscribes this device to each publisher's OnChecked.
            Children = children;
            // IsOnline stays false until the ping completes.
            IsOnline = await new Ping().TryPingAsync(Device.ShortName);
        }
    }
}
