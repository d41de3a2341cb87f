using System;
using System.Collections.Generic;
using System.Management;
using System.Threading.Tasks;
using Bradefen.Interfaces.Bitlocker;
using DocuBoard.Common.Helper;
using DocuBoard.Inventory.Implementation;
using DocuBoard.Inventory.Interfaces;

namespace DocuBoard.Inventory.Common.Bitlocker
{
    /// <summary>
    /// Reads the BitLocker state of every encryptable volume of a host from WMI
    /// (Win32_EncryptableVolume), with the given domain login.
    /// </summary>
    public class BitlockerStatusHelper : IDisposable
    {
        private const string VolumeEncryptionNamespace = @"CIMV2\Security\MicrosoftVolumeEncryption";

        private readonly string _domain;
        private readonly string _username;
        private readonly string _password;
        private readonly IInventoryLogger _logger;
        private readonly List<ManagementObject> _volumes = new List<ManagementObject>();

        public BitlockerStatusHelper(string domain, string username, string password, IInventoryLogger logger)
        {
            _domain = domain;
            _username = username;
            _password = password;
            _logger = logger;
        }

        public async Task<Result<BitlockerVolumeStatusList>> GetRemoteBitlockerStatus(string host)
        {
            var scopeHelper = new ManagementScopeHelper(_domain, _username, _password, host);
            var scope = await scopeHelper.GetOrCreateManagementScopeForWmiNamespaceAsync(VolumeEncryptionNamespace).ConfigureAwait(false);
            if (scope.IsError)
            {
                return Result<BitlockerVolumeStatusList>.FromResult(scope);
            }

            try
            {
                var statusList = new BitlockerVolumeStatusList();
                using (var searcher = new ManagementObjectSearcher(scope.Data, new ObjectQuery("SELECT * FROM Win32_EncryptableVolume")))
                {
                    foreach (ManagementObject volume in await Task.Run(() => searcher.Get()).ConfigureAwait(false))
                    {
                        _volumes.Add(volume);
                        var lockStatus = volume.InvokeMethod("GetLockStatus", null, null);
                        statusList.Items.Add(new BitlockerVolumeStatus
                        {
                            DriveLetter = volume["DriveLetter"] as string,
                            BitlockerStatus = ToLockStatus(Convert.ToInt32(volume["ConversionStatus"] ?? -1), Convert.ToInt32(volume["ProtectionStatus"] ?? -1), Convert.ToInt32(lockStatus?["LockStatus"] ?? 0))
                        });
                    }
                }
                return Result<BitlockerVolumeStatusList>.AsSuccess(statusList);
            }
            catch (Exception e)
            {
                _logger.Error($"Reading the BitLocker state of '{host}' failed.", e);
                return Result<BitlockerVolumeStatusList>.FromException(e);
            }
        }

        /// <summary>
        /// A locked volume is Lock; otherwise the conversion state decides (fully decrypted: Off,
        /// fully encrypted: On, or Suspended while protection is off; running conversions; paused
        /// ones are Suspended). Values WMI does not document give Unknown.
        /// </summary>
        public static AssetManagementBitlockerLockStatus ToLockStatus(int conversionStatus, int protectionStatus, int lockStatus)
        {
            if (lockStatus == 1)
            {
                return AssetManagementBitlockerLockStatus.Lock;
            }

            switch (conversionStatus)
            {
                case 0:
                    return AssetManagementBitlockerLockStatus.Off;
                case 1:
                    return protectionStatus == 1 ? AssetManagementBitlockerLockStatus.On : AssetManagementBitlockerLockStatus.Suspended;
                case 2:
                    return AssetManagementBitlockerLockStatus.EncryptionInProcess;
                case 3:
                    return AssetManagementBitlockerLockStatus.DecryptionInProcess;
                case 4:
                case 5:
                    return AssetManagementBitlockerLockStatus.Suspended;
                default:
                    return AssetManagementBitlockerLockStatus.Unknown;
            }
        }

        public void Dispose()
        {
            _volumes.ForEach(x => x.Dispose());
            _volumes.Clear();
        }
    }

    public class BitlockerVolumeStatusList
    {
        public List<BitlockerVolumeStatus> Items { get; } = new List<BitlockerVolumeStatus>();
    }

    public class BitlockerVolumeStatus
    {
        public string DriveLetter { get; set; }

        public AssetManagementBitlockerLockStatus BitlockerStatus { get; set; }
    }
}
