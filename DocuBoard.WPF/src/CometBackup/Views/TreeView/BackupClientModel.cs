/*
 * Models a tree for the backup view: a root with storage and backup credentials holds customers,
 * each customer holds clients, each client holds device kinds, and each kind holds devices. Two
 * counts per client and per customer stay current through events that bubble up from the devices.
 * A device raises an event when its requested or active flag is set, and its device kind re-raises
 * it with the device as sender. The client then recounts over all its device kinds, and the
 * customer sums its clients. Wiring has an order: a kind's Devices must be set before the client
 * subscribes to that kind, and a customer subscribes only to clients present when
 * SubscribeToUpdateEvents runs.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Comet;
using CometBackupApi.Models;
using DevExpress.Mvvm.Native;
using Minio.DataModel;
using GarteRex.Common.Extensions;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.CometBackup.Views.TreeView
{
    /// <summary>
    /// Top node of the tree. Only the bucket and customer collections raise change notification
    /// when replaced; the other properties are plain auto-properties, so bindings see them only if
    /// they are set before binding.
    /// </summary>
    public class BackupClientModel : PropertyChangedBase
    {
        private ObservableCollection<Bucket> _wasabiBuckets;

        private ObservableCollection<ManagedBackupClientsModel> _backupClients;

        public int OwnCustomerI3D { get; set; }

        public WasabiCredentialsDTO WasabiCredentials { get; set; }

        public CometCredentialsModel CometCredentials { get; set; }

        public ObservableCollection<Bucket> WasabiBuckets
        {
            get => _wasabiBuckets;
            set => Set(ref _wasabiBuckets, value);
        }

        public ObservableCollection<ManagedBackupClientsModel> BackupClients
        {
            get => _backupClients;
            set => Set(ref _backupClients, value);
        }
    }

    /// <summary>
    /// One customer node. Its two counts are totals over MspCustomerClients, recomputed only by the
    /// handlers attached in SubscribeToUpdateEvents.
    /// </summary>
    public class ManagedBackupClientsModel : PropertyChangedBase
    {
        private ObservableCollection<MspCustomerClient> _mspCustomerClients;

        private int _backupInstalledCount;

        private int _backupConfiguredCount;

        public string CustomerName { get; set; }

        public int OwnCustomerI3D { get; set; }

        public int MspCustomerI3D { get; set; }

        public int BackupInstalledCount
        {
            get => _backupInstalledCount;
            set => Set(ref _backupInstalledCount, value);
        }

        public int BackupConfiguredCount
        {
            get => _backupConfiguredCount;
            set => Set(ref _backupConfiguredCount, value);
        }
        
        public ObservableCollection<MspCustomerClient> MspCustomerClients
        {
            get => _mspCustomerClients;
            set => Set(ref _mspCustomerClients, value);
        }

        /// <summary>
        /// Must run after MspCustomerClients is assigned; clients added later, or a collection
        /// assigned later, are not subscribed. Subscribing does not compute the totals, so they
        /// keep their current value until a client's count is set. Each call attaches the handlers
        /// again, and a duplicate handler just recomputes the same sum.
        /// </summary>
        public void SubscribeToUpdateEvents()
        {
            MspCustomerClients
                .EmptyIfNull()
                .ForEach(x => x.UpdateRequestedCountEvent += UpdateRequestedCount);
            MspCustomerClients
                .EmptyIfNull()
                .ForEach(x => x.UpdateInstalledCountEvent += UpdateInstalledCount);
        }

        private void UpdateRequestedCount(object sender, System.EventArgs args)
        {
            // Fed by the clients' UpdateRequestedCountEvent, this handler keeps
            // BackupConfiguredCount. It recomputes from all clients rather than adjusting by the
            // sender, so clients with 2 and 3 configured give 5.
            BackupConfiguredCount = MspCustomerClients.Sum(x => x.BackupConfiguredCount);
        }

        private void UpdateInstalledCount(object sender, System.EventArgs args)
        {
            BackupInstalledCount = MspCustomerClients.Sum(x => x.BackupInstalledCount);
        }
    }

    /// <summary>
    /// One client node. BackupConfiguredCount counts devices with an installation requested, and
    /// BackupInstalledCount counts devices with backup active, across all device kinds.
    /// </summary>
    public class MspCustomerClient : PropertyChangedBase
    {
        private ObservableCollection<DeviceKinds> _deviceKinds;

        private int _backupConfiguredCount;

        private int _backupInstalledCount;

        public int MspClientI3D { get; set; }

        public int MspCustomerI3D { get; set; }

        public int? MspCustomerSiteI3D { get; set; }

        public string CustomerSiteName { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public string VaultName { get; set; }

        public string VaultId { get; set; }

        public string DestinationGuid { get; set; }

        public int BackupConfiguredCount
        {
            get => _backupConfiguredCount;
            set
            {
                Set(ref _backupConfiguredCount, value);
                // The event fires for every count, zero too, so a drop to zero reaches the customer
                // total.
                UpdateRequestedCountEvent?.Invoke(this, System.EventArgs.Empty);
            } 
        }

        public int BackupInstalledCount
        {
            get => _backupInstalledCount;
            set
            {
                Set(ref _backupInstalledCount, value);
                // Same rule as the configured count: a value of zero raises the event too.
                UpdateInstalledCountEvent?.Invoke(this, System.EventArgs.Empty);
            }
        }

        
        public System.EventHandler UpdateInstalledCountEvent;
        
        public System.EventHandler UpdateRequestedCountEvent;

        public ObservableCollection<DeviceKinds> DeviceKinds
        {
            get => _deviceKinds;
            set
            {
                // Replacing the kinds recounts configured devices and subscribes to the new kinds.
                // The installed count is not recomputed here; that needs
                // UpdateBackupInstalledCount.
                Set(ref _deviceKinds, value);
                UpdateRequestedCount();
            }
        }

        public void UpdateBackupInstalledCount()
        {
            // Counts devices with BackupActive true across all kinds. A null DeviceKinds gives 0,
            // but a kind whose Devices is null throws because Where is called on it. Example:
            // kinds with active flags [true, false] and [true] give 2.
            BackupInstalledCount = DeviceKinds.EmptyIfNull().SelectMany(x => x.Devices.Where(y => y.BackupActive)).Count();

            // Each handler re-reads the DeviceKinds property when it fires, so it counts over
            // whatever collection is current at that time. Calling this method again adds another
            // handler per kind.
            DeviceKinds
                .EmptyIfNull()
                .ForEach(x => x.UpdateActiveCount += (sender, args) => { BackupInstalledCount = DeviceKinds.EmptyIfNull().SelectMany(a => a.Devices.Where(y => y.BackupActive)).Count(); });
        }

        private void UpdateRequestedCount()
        {
            // Counts devices with HasInstallationRequested across all kinds. The
            // BackupConfiguredCount setter then raises UpdateRequestedCountEvent toward the
            // customer, even when the value is unchanged.
            BackupConfiguredCount = DeviceKinds.EmptyIfNull().SelectMany(x => x.Devices.Where(y => y.HasInstallationRequested)).Count();

            DeviceKinds
                .EmptyIfNull()
                .ForEach(x => x.InstallationRequestedChanged += (sender, args) =>
                {
                    BackupConfiguredCount = DeviceKinds.EmptyIfNull().SelectMany(deviceKinds => deviceKinds.Devices.Where(y => y.HasInstallationRequested)).Count();
                });
        }
    }

    /// <summary>
    /// Groups the devices of one class and forwards each device's two events to its own
    /// subscribers, passing the device, not this kind, as sender.
    /// </summary>
    public class DeviceKinds : PropertyChangedBase
    {
        private ObservableCollection<MspCustomerDevices> _devices;

        public System.EventHandler InstallationRequestedChanged;

        public System.EventHandler UpdateActiveCount;

         public string DeviceClassCaption { get; set; }

        public DeviceClass DeviceClass { get; set; }

        public ObservableCollection<MspCustomerDevices> Devices
        {
            get => _devices;
            set
            {
                Set(ref _devices, value);

                // A null or empty collection gets no subscriptions. Devices added to the
                // collection after it is assigned are not subscribed either, because only this
                // setter attaches handlers.
                if (!_devices.EmptyIfNull().Any())
                {
                    return;
                }

                _devices.ForEach(x => x.InstallationRequestedChanged += this.PushInstallationRequestedChanged);
                _devices.ForEach(x => x.UpdateActiveCount += this.PushUpdateActiveCount);
            }
        }

        private void PushInstallationRequestedChanged(object sender, System.EventArgs __)
        {
            InstallationRequestedChanged?.Invoke(sender, System.EventArgs.Empty);
        }

        private void PushUpdateActiveCount(object sender, System.EventArgs __)
        {
            UpdateActiveCount?.Invoke(sender, System.EventArgs.Empty);
        }
    }

    /// <summary>
    /// A device node. Setting CometDeviceGuid drives BackupActive, and each flag setter raises its
    /// event on every assignment, including one to the same value.
    /// </summary>
    public class MspCustomerDevices : PropertyChangedBase
    {
        private bool _hasInstallationRequested;

        private string _cometDeviceGuid;

        private bool _backupActive;

        public MspCustomerClient CustomerClient { get; set; }
        
        public int CometClientI3D { get; set; }

        public int MspCustomerI3D { get; set; }

        public int? MspCustomerSiteI3D { get; set; }

        public int DeviceI3D { get; set; }

        public int? BackupDeviceInformationI3D { get; set; }

        public string CometDeviceGuid
        {
            get => _cometDeviceGuid;
            set
            {
                // A blank or whitespace guid means no backup on the device; the requested flag is
                // left as it is.
                if (string.IsNullOrWhiteSpace(value))
                {
                    BackupActive = false;
                }
                else
                {
                    // A device with a backup no longer counts as requested. Example: a requested
                    // device that gets a guid moves from its client's configured count to its
                    // installed count, raising the active event first and then the requested
                    // event.
                    BackupActive = true;
                    HasInstallationRequested = false;
                }
                
                // Both flags are set before the guid is stored, so handlers run by those events
                // still see the old guid.
                Set(ref _cometDeviceGuid, value);
            }
        }

        public string DeviceName { get; set; }

        public DeviceClass DeviceClass { get; set; }

        public bool HasInstallationRequested
        {
            get => _hasInstallationRequested;
            set
            {
                Set(ref _hasInstallationRequested, value);
                
                InstallationRequestedChanged?.Invoke(this, System.EventArgs.Empty);
            }
        }

        public System.EventHandler InstallationRequestedChanged;

        public bool BackupActive
        {
            get => _backupActive;
            set
            {
                Set(ref _backupActive, value);
                
                UpdateActiveCount?.Invoke(this, System.EventArgs.Empty);
            }
        }

        public System.EventHandler UpdateActiveCount;
    }
}
