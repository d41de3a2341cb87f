/*
 * Device node of the tree. Initialize sets the device, loads its logical volumes from the asset
 * management service, and only then derives a BitLocker icon from their status, so the icon
 * reflects the loaded volumes. DisplayText is computed from Device, and the Device setter raises
 * notifications for both.
 */
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.Bitlocker;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.BitlockerDashboard.Tree;

public class BitlockerDashboardDeviceTreeItemViewModel : BitlockerDashboardBaseTreeItemViewModel
{
    private AssetManagementDeviceDTO _device;

    private BindableCollection<AssetManagementLogicalDeviceDTO> _logicalDevices;

    public BindableCollection<AssetManagementLogicalDeviceDTO> LogicalDevices
    {
        get => _logicalDevices;
        set => Set(ref _logicalDevices, value);
    }

    public AssetManagementDeviceDTO Device
    {
        get => _device;
        set
        {
            if (Equals(value, _device))
            {
                return;
            }

            _device = value;
            NotifyOfPropertyChange(() => Device);
            // DisplayText has no setter of its own, so it must be notified here or bound labels
            // keep the previous device's name.
            NotifyOfPropertyChange(() => DisplayText);
        }
    }

    /// <summary>
    /// Throws while Device is null.
    /// </summary>
    public override string DisplayText => Device.ShortName;

    public BitlockerDashboardDeviceTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
    {
        Image = new BitmapImage(ResourceLinks.Windows);

        LogicalDevices = new BindableCollection<AssetManagementLogicalDeviceDTO>();
    }

    public async Task Initialize(AssetManagementDeviceDTO device)
    {
        Device = device;

        await LoadLogicalDevices();

        SetImage();
    }

    /// <summary>
    /// Counts volumes that are On or EncryptionInProcess. With none, BitLockerImage stays as it
    /// was; with all of them, it shows the lock; otherwise it shows the light gray unlocked image.
    /// Example: 3 volumes with 2 on give the gray image, and 0 volumes give a count of 0 and no
    /// change.
    /// </summary>
    private void SetImage()
    {
        var all = LogicalDevices.Count;
        var success = 0;
        foreach (var volume in LogicalDevices)
        {
            if (volume.BitlockerStatus == AssetManagementBitlockerLockStatus.On ||
                volume.BitlockerStatus == AssetManagementBitlockerLockStatus.EncryptionInProcess)
            {
                success++;
            }
        }

        if (success <= 0)
        {
            return;
        }

        if (success == all)
        {
            BitLockerImage = new BitmapImage(ResourceLinks.Lock);

            return;
        }

        BitLockerImage = new BitmapImage(ResourceLinks.UnlockedLightGray);
    }

    private async Task LoadLogicalDevices()
    {
        var result =
            await IoC.Get<IAssetManagementServerService>()
                .GetAllAssetManagementLogicalDeviceByDeviceI3D(Device.I3D);

        // Appends to the existing collection rather than replacing it, so loading twice lists each
        // volume twice.
        LogicalDevices.AddRange(result.Data.EmptyIfNull());
    }
}
