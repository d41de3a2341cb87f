/*
 * Tree node for one asset-management device. It shows the device's short name with a Windows icon
 * and a second logo image, and passes policies and assignments to the base class's InitPolicy.
 */
using System.Security.AccessControl;
using Caliburn.Micro;
using DocuBoard.WPF.Resources;
using System.Windows.Media.Imaging;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.WPF.Views.AntiVirManagment.ConfigurationPolicy;
using DocuBoard.WPF.Views.NavigationTree;

namespace DocuBoard.WPF.Views.AntiVirManagment.TreeItems;

public class DeviceTreeItemViewModel : AntiVirBaseTreeItemViewModel
{
    private AssetManagementDeviceDTO _device;

    public DeviceTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
    {
        Image = new BitmapImage(ResourceLinks.Windows);
        GdataIcon = new BitmapImage(ResourceLinks.GDataLogo);
    }

    public AssetManagementDeviceDTO Device
    {
        get { return _device; }
        set
        {
            Set(ref _device, value);
            // DisplayText is computed from Device, so without this notification, bound labels
            // would keep showing the old name after the device changes.
            NotifyOfPropertyChange(() => DisplayText);
        }
    }
    /// <summary>
    /// Reading this before Device is set throws, so Initialize must run first.
    /// </summary>
    public override string DisplayText => Device.ShortName;

    public void Initialize(AssetManagementDeviceDTO device, BindableCollection<AssetManagementAntivirusPolicy> policies = null, BindableCollection<AntivirusDeviceConfigurationAssignment> policyAssignments = null)
    {
        Device = device;
        InitPolicy(policies, policyAssignments);
    }
}
