using System;
using System.Globalization;
using System.Linq;
using System.Management;
using DocuBoard.Common.Helper;
using DocuBoard.Inventory.Implementation;

namespace DocuBoard.BL.Utilities
{
    /// <summary>
    /// Keeps a device's DocuBoard GUID and the flags of inventories running on it in the device's
    /// registry (HKLM\SOFTWARE\DocuBoard), read and written through WMI's registry provider.
    /// </summary>
    public class UniqueGuidGenerator
    {
        private const uint HKEY_LOCAL_MACHINE = 0x80000002;
        private const string KeyPath = @"SOFTWARE\DocuBoard";
        private const string FlagKeyPath = KeyPath + @"\InventoryFlags";
        private const string DeviceGuidValueName = "DeviceGuid";

        /// <summary>
        /// A flag younger than this belongs to an inventory that may still run; older ones are left
        /// over from runs that ended without removing it.
        /// </summary>
        private static readonly TimeSpan FlagLifetime = TimeSpan.FromHours(1);

        private readonly ManagementScopeHelper _scopeHelper;
        private readonly string _flagName = Guid.NewGuid().ToString();

        public UniqueGuidGenerator(bool isLocal, string hostOrIp, string domain, string username, string password)
        {
            _scopeHelper = new ManagementScopeHelper(domain, username, password, isLocal ? null : hostOrIp);
        }

        /// <summary>
        /// Whether a flag younger than the flag lifetime exists, with the date of the youngest flag.
        /// </summary>
        public Result<Tuple<bool, DateTime?>> AYoungInventoryFlagEntryExist()
        {
            try
            {
                DateTime? youngest = FlagNames()
                    .Select(name => DateTime.TryParse(Registry("GetStringValue", FlagKeyPath, name)["sValue"] as string, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out DateTime date) ? date : (DateTime?)null)
                    .Where(date => date.HasValue)
                    .OrderByDescending(date => date)
                    .FirstOrDefault();
                return Result<Tuple<bool, DateTime?>>.AsSuccess(Tuple.Create(youngest.HasValue && DateTime.Now - youngest.Value < FlagLifetime, youngest));
            }
            catch (Exception ex)
            {
                // The caller reads the data of a failed look-up too: no young flag, no date.
                return Result<Tuple<bool, DateTime?>>.AsError(ex.Message, Tuple.Create(false, (DateTime?)null));
            }
        }

        public Result CreateInventoryFlag()
        {
            try
            {
                Registry("CreateKey", FlagKeyPath);
                Registry("SetStringValue", FlagKeyPath, _flagName, DateTime.Now.ToString("o", CultureInfo.InvariantCulture));
                return Result.AsSuccess();
            }
            catch (Exception ex)
            {
                return Result.FromException(ex);
            }
        }

        /// <summary>
        /// The GUID stored on the device; a device without one gets a new GUID stored.
        /// </summary>
        public Result<Guid?> TryGetOrCreateDeviceGuid()
        {
            try
            {
                if (Guid.TryParse(Registry("GetStringValue", KeyPath, DeviceGuidValueName)["sValue"] as string, out Guid stored))
                {
                    return Result<Guid?>.AsSuccess(stored);
                }

                Guid created = Guid.NewGuid();
                Registry("CreateKey", KeyPath);
                Registry("SetStringValue", KeyPath, DeviceGuidValueName, created.ToString());
                return Result<Guid?>.AsSuccess(created);
            }
            catch (Exception ex)
            {
                return Result<Guid?>.FromException(ex);
            }
        }

        public Result RemoveAllInventoryFlags()
        {
            try
            {
                foreach (string name in FlagNames())
                {
                    Registry("DeleteValue", FlagKeyPath, name);
                }

                return Result.AsSuccess();
            }
            catch (Exception ex)
            {
                return Result.FromException(ex);
            }
        }

        private string[] FlagNames()
        {
            return Registry("EnumValues", FlagKeyPath)["sNames"] as string[] ?? new string[0];
        }

        private ManagementBaseObject Registry(string method, string keyPath, string valueName = null, string value = null)
        {
            Result<ManagementScope> scope = _scopeHelper.GetOrCreateManagementScopeForWmiNamespaceAsync("default").GetAwaiter().GetResult();
            if (scope.IsError)
            {
                throw new InvalidOperationException(scope.Message);
            }

            using (var registry = new ManagementClass(scope.Data, new ManagementPath("StdRegProv"), null))
            {
                ManagementBaseObject parameters = registry.GetMethodParameters(method);
                parameters["hDefKey"] = HKEY_LOCAL_MACHINE;
                parameters["sSubKeyName"] = keyPath;
                if (valueName != null)
                {
                    parameters["sValueName"] = valueName;
                }

                if (value != null)
                {
                    parameters["sValue"] = value;
                }

                return registry.InvokeMethod(method, parameters, null);
            }
        }
    }
}
