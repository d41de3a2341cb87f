/*
 * Reads and writes a Windows registry, local or remote, through one of two channels picked once in
 * the constructor: direct remote registry access (`RegistryKey.OpenRemoteBaseKey`, with the
 * RemoteRegistry service started and a cross-domain logon held), or WMI calls to the `StdRegProv`
 * class. Every public operation checks `_canRegistryDirectConnect` and forwards to a matching
 * `...FromRegistry`/`...InRegistry` or `...FromWmi`/`...InWmi` method. Both paths share
 * `_currentArchitecture`, which picks the 32- or 64-bit registry view and can be changed between
 * calls. Direct-path methods cache one opened hive in `_registryScope` and reopen it only when the
 * hive or view changes. `Dispose` releases both scopes and, on the direct path, returns the
 * service to its earlier running state and ends the logon.
 */
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Logging;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Management;
using System.ServiceProcess;
using DocuBoard.Common;
using DocuBoard.BL.DHCP;
using DocuBoard.BL.SNMP;

namespace DocuBoard.BL.Registry
{
    /// <summary>
    /// One instance is bound to a single target machine and credential set; it must be disposed so
    /// a service it started is stopped again.
    /// </summary>
    public class RegistryHelper : IDisposable
    {
        #region Private member variables
        /// <summary>
        /// Fixed in the constructor and never changed afterwards; true sends every call through the
        /// direct registry path, false through WMI.
        /// </summary>
        private readonly bool _canRegistryDirectConnect;
        private readonly string _ipAddress;
        private readonly bool _isLocal;
        private readonly string _domainName;
        private readonly string _username;
        private readonly string _password;
        private const string ServiceName = "RemoteRegistry";
        /// <summary>
        /// Service status seen before this class started the service; `Dispose` uses it to decide
        /// whether to stop the service again.
        /// </summary>
        private ServiceControllerStatus _serviceControllerDefaultStatus;
        /// <summary>
        /// Created only on the direct path and kept alive for the whole lifetime, so that the
        /// remote-registry calls run under that logon.
        /// </summary>
        private readonly DHCPImpersonator _authentification;
        /// <summary>
        /// Created in the constructor on the WMI path, or lazily by `CheckWmiConnection`; replaced
        /// when the architecture changes.
        /// </summary>
        private WmiScope _wmiScope;
        /// <summary>
        /// Cached open hive for the direct path; null until first use, and dropped after the
        /// connection test and on an architecture change.
        /// </summary>
        private RegistryScope _registryScope;
        /// <summary>
        /// Starts at the 32-bit view; `SetRegistryArchitecture` changes it for all later calls on
        /// either path.
        /// </summary>
        private RegistryArchitecture _currentArchitecture = RegistryArchitecture.x32;
        #endregion
        #region Interfaces
        /// <summary>
        /// Only a requested `Registry` value makes the constructor try the direct path first; `Wmi`
        /// or null go to WMI first.
        /// </summary>
        public enum RegistryAccessInterface
        {
            Registry = 0,
            /// <summary>
            /// (Win32 Interface)
            /// </summary>
            Wmi = 1
        }
        #endregion
        #region Architecture
        /// <summary>
        /// The numeric values 32 and 64 are passed unchanged as the WMI provider architecture
        /// context.
        /// </summary>
        public enum RegistryArchitecture
        {
            /// <summary>
            /// x32 (Default Architecture)
            /// </summary>
            x32 = 32,
            /// <summary>
            /// x64
            /// </summary>
            x64 = 64
        }
        #endregion
        #region Structs
        /// <summary>
        /// Holds one connected WMI scope plus the `StdRegProv` class bound to it, for one registry
        /// view.
        /// </summary>
        private class WmiScope : IDisposable
        {
            public WmiScope(bool isLocal, string domainName, string userName, string password, string ipAddress, RegistryArchitecture architecture)
            {
                Architecture = architecture;

                // Remote targets get explicit credentials; the local branch uses none, since WMI
                // does not accept user credentials on local connections.
                if (!isLocal)
                {
                    var dbuser = userName;
                    if (!string.IsNullOrWhiteSpace(domainName))
                    {
                        dbuser = domainName + "\\" + dbuser;
                    }

                    var connection = new ConnectionOptions
                    {
                        Username = dbuser,
                        Impersonation = ImpersonationLevel.Impersonate,
                        Authentication = AuthenticationLevel.PacketPrivacy,
                        EnablePrivileges = true,
                        Password = password
                    };
                    // These two context values make the provider use the requested 32- or 64-bit
                    // registry view and require it, instead of the view of the calling process.
                    connection.Context.Add("__ProviderArchitecture", architecture);
                    connection.Context.Add("__RequiredArchitecture", true);
                    Scope = new ManagementScope($"\\\\{ipAddress}\\root\\cimv2", connection);
                }
                else
                {
                    var connection = new ConnectionOptions();
                    connection.Context.Add("__ProviderArchitecture", architecture);
                    connection.Context.Add("__RequiredArchitecture", true);
                    Scope = new ManagementScope($"\\\\{ipAddress}\\root\\cimv2", connection);
                }

                // Connect throws when the target cannot be reached or the logon is refused; the
                // helper's constructor catches this.
                Scope.Connect();
                ManagementRegistryClass = new ManagementClass(Scope, new ManagementPath("StdRegProv"), null);
            }

            public ManagementScope Scope { get; }
            public RegistryArchitecture Architecture { get; }
            public ManagementClass ManagementRegistryClass { get; }

            /// <summary>
            /// Only the management class is released; the scope object has no Dispose of its own.
            /// </summary>
            public void Dispose()
            {
                ManagementRegistryClass.Dispose();
            }
        }

        /// <summary>
        /// One remote base key opened for one hive and view; the direct-path methods replace it
        /// when either differs.
        /// </summary>
        private class RegistryScope : IDisposable
        {
            public RegistryScope(RegistryHive hive, string ipAddress, RegistryArchitecture view)
            {
                Architecture = view;
                RegistryHive = hive;
                // Opening a remote base key needs the RemoteRegistry service on the target to be
                // running.
                RegistryKey = Microsoft.Win32.RegistryKey.OpenRemoteBaseKey(hive, ipAddress, GetRegistryArchitecture(view));
            }

            public RegistryArchitecture Architecture { get; }
            public RegistryHive RegistryHive { get; }
            public RegistryKey RegistryKey { get; }

            public void Dispose()
            {
                RegistryKey.Dispose();
            }
        }
        #endregion
        #region Constructor
        /// <summary>
        /// Picks the channel: if `Registry` was asked for and a test connection succeeds, the
        /// direct path is used; otherwise a WMI scope is built. If building WMI throws, the
        /// registry test is run again whatever was requested, so either channel can still win. If
        /// neither works, construction fails with an exception carrying the `REGISTRY_NO_ACCESS`
        /// data flag.
        /// </summary>
        public RegistryHelper(string ipAddress, bool isLocal, string domainName, string username, string password, RegistryAccessInterface? accessInterface = null)
        {
            _ipAddress = ipAddress;
            _isLocal = isLocal;
            _domainName = domainName;
            _username = username;
            _password = password;
            string connectionErrorMessage = null;

            try
            {
                // The `&&` short-circuits, so with `Wmi` or null requested no registry test runs
                // here.
                _canRegistryDirectConnect = accessInterface == RegistryAccessInterface.Registry
                                            && TestRegistryConnection();

                //if we can't establish a registry-connection we needs the wmi interface
                if (!_canRegistryDirectConnect)
                {
                    _wmiScope = new WmiScope(isLocal, domainName, username, password, ipAddress, _currentArchitecture);
                }
            }
            catch (Exception ex)
            {
                // Kept so the final exception can say why WMI failed, if the registry path fails
                // as well.
                connectionErrorMessage = ex.Message;
                // `TestRegistryConnection` catches its own errors, so this assignment cannot throw
                // out of the catch block.
                _canRegistryDirectConnect = TestRegistryConnection();
            }

            if (_canRegistryDirectConnect)
            {
                // A blank user name skips the logon, and the direct calls run under the process's
                // own identity.
                _authentification = new DHCPImpersonator();
                if (!string.IsNullOrWhiteSpace(_username))
                {
                    _authentification.CrossDomainLogOn(_domainName, _username, _password);
                }

                // Starts RemoteRegistry if needed and records its earlier state for `Dispose`.
                ActivateServiceController();
            }
            else
            {
                // Reached when the WMI scope was never created because its constructor threw, or
                // when it is not connected.
                if (_wmiScope?.Scope == null || !_wmiScope.Scope.IsConnected)
                {
                    // Appends a fixed note to the WMI error text (null becomes empty) saying that
                    // neither channel could be used.
                    var ex = new Exception(connectionErrorMessage + " (Es konnte weder die Registry noch ws-management über dieses Netzwerk-Interface verwendet werden)");
                    ex.Data.Add(ExceptionKeys.REGISTRY_NO_ACCESS, true);
                    throw ex;
                }
            }
        }
        #endregion
        #region Service-Controller
        /// <summary>
        /// A disabled service is first set to manual start so it can be started at all. The status
        /// is read after that change but before any start, so `Dispose` knows whether this class
        /// started it. The call blocks until the service reports Running.
        /// </summary>
        private void ActivateServiceController()
        {
            using (var controller = new ServiceController(ServiceName, _ipAddress))
            {
                var svcInfo = ServiceHelper.GetServiceInfo(_ipAddress, controller);
                if (svcInfo.startType == "Disabled")
                {
                    ServiceHelper.ChangeStartMode(_ipAddress, controller, ServiceStartMode.Manual);
                }
                _serviceControllerDefaultStatus = controller.Status;

                if (controller.Status == ServiceControllerStatus.Stopped)
                {
                    controller.Start();
                    controller.WaitForStatus(ServiceControllerStatus.Running);
                }
            }
        }

        /// <summary>
        /// Stops the service only if it was Stopped before `ActivateServiceController`; a service
        /// that was Running, or in any other state, is left alone. Failures are logged and not
        /// thrown, so `Dispose` does not fail because of them. The start mode changed by the
        /// activation is not touched.
        /// </summary>
        private void DeactivateServiceController()
        {
            if (_serviceControllerDefaultStatus == ServiceControllerStatus.Running)
            {
                return;
            }

            try
            {
                using (var controller = new ServiceController(ServiceName, _ipAddress))
                {
                    if (_serviceControllerDefaultStatus == ServiceControllerStatus.Stopped)
                    {
                        controller.Stop();
                    }
                }
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error("Error while deactivating service controller: " + ex.Message, ex);
            }
        }
        #endregion
        #region GetSubKeys
        /// <summary>
        /// Lists the names of the keys directly under the given path. A missing key gives an empty
        /// array, not an error.
        /// </summary>
        public string[] GetSubKeys(RegistryHive hive, string subKeyPath)
        {
            if (_canRegistryDirectConnect)
            {
                return GetSubKeysFromRegistry(hive, subKeyPath);
            }

            return GetSubKeysFromWmi(hive, subKeyPath);
        }

        private string[] GetSubKeysFromRegistry(RegistryHive hive, string subKeyPath)
        {
            var subKeys = new List<string>();
            // Same cache check as in every direct-path method: reuse the open hive only if both
            // hive and view match, else dispose it and open a new one.
            if (_registryScope == null
                || _registryScope.RegistryHive != hive
                || _registryScope.Architecture != _currentArchitecture)
            {
                _registryScope?.Dispose();
                _registryScope = new RegistryScope(hive, _ipAddress, _currentArchitecture);
            }

            // Opened read-only; a path that does not exist yields null, which leads to the empty
            // result.
            var key = _registryScope.RegistryKey.OpenSubKey(subKeyPath, false);
            var keys = key?.GetSubKeyNames();
            if (keys != null)
            {
                subKeys.AddRange(keys);
            }

            return subKeys.ToArray();
        }

        /// <summary>
        /// Calls `StdRegProv.EnumKey` with the hive handle and the path, and reads the `sNames`
        /// output. Connection failures from `CheckWmiConnection` happen outside the try and reach
        /// the caller. Errors during the call itself are logged and give an empty array.
        /// </summary>
        private string[] GetSubKeysFromWmi(RegistryHive hive, string subKeyPath)
        {
            var subKeys = new List<string>();
            CheckWmiConnection();

            try
            {
                var subKeyMethod = _wmiScope.ManagementRegistryClass.GetMethodParameters("EnumKey");
                subKeyMethod["hDefKey"] = RegistryHiveToWmiRegHive(hive);
                subKeyMethod["sSubKeyName"] = subKeyPath;

                var inputParameters = _wmiScope.ManagementRegistryClass.InvokeMethod("EnumKey", subKeyMethod, null);
                // `sNames` is null when the key has no subkeys or does not exist, so both cases
                // end as an empty array.
                var subKeyArray = (string[])inputParameters?.Properties["sNames"].Value;
                if (subKeyArray != null)
                {
                    subKeys.AddRange(subKeyArray);
                }

            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error("Unable to enum value-names: Unknown error", ex);
            }

            return subKeys.ToArray();
        }
        #endregion
        #region GetValueNames
        /// <summary>
        /// Lists the value names in one key; a missing key gives an empty array.
        /// </summary>
        public string[] GetValueNames(RegistryHive hive, string subKeyPath)
        {
            if (_canRegistryDirectConnect)
            {
                return GetValueNamesFromRegistry(hive, subKeyPath);
            }

            return GetValueNamesFromWmi(hive, subKeyPath);
        }

        private string[] GetValueNamesFromRegistry(RegistryHive hive, string subKeyPath)
        {
            var valueNames = new List<string>();
            if (_registryScope == null
                || _registryScope.RegistryHive != hive
                || _registryScope.Architecture != _currentArchitecture)
            {
                _registryScope?.Dispose();
                _registryScope = new RegistryScope(hive, _ipAddress, _currentArchitecture);
            }

            var key = _registryScope.RegistryKey.OpenSubKey(subKeyPath, false);
            var names = key?.GetValueNames();
            if (names != null)
            {
                valueNames.AddRange(names);
            }

            return valueNames.ToArray();
        }

        /// <summary>
        /// Same flow as `GetSubKeysFromWmi`, but through `StdRegProv.EnumValues`; the output
        /// `sNames` holds value names.
        /// </summary>
        private string[] GetValueNamesFromWmi(RegistryHive hive, string subKeyPath)
        {
            var valueNames = new List<string>();
            CheckWmiConnection();

            try
            {
                var subKeyMethod = _wmiScope.ManagementRegistryClass.GetMethodParameters("EnumValues");
                subKeyMethod["hDefKey"] = RegistryHiveToWmiRegHive(hive);
                subKeyMethod["sSubKeyName"] = subKeyPath;

                var inputParameters = _wmiScope.ManagementRegistryClass.InvokeMethod("EnumValues", subKeyMethod, null);
                var subKeyArray = (string[])inputParameters?.Properties["sNames"].Value;
                if (subKeyArray != null)
                {
                    valueNames.AddRange(subKeyArray);
                }

            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error("Unable to enum value-names: Unknown error", ex);
            }

            return valueNames.ToArray();
        }
        #endregion

        #region GetStringValue
        /// <summary>
        /// Returns the value as text; a missing key or value gives an empty string, never null.
        /// </summary>
        public string GetStringValue(RegistryHive hive, string subKeyPath, string valueName)
        {
            if (_canRegistryDirectConnect)
            {
                return GetStringValueFromRegistry(hive, subKeyPath, valueName);
            }

            return GetStringValueFromWmi(hive, subKeyPath, valueName);
        }

        /// <summary>
        /// Accepts any stored type and turns it into text with `Convert.ToString`. For example, a
        /// DWORD of 5 becomes "5", and a multi-string value becomes the array's type name,
        /// "System.String[]". A conversion error is swallowed and leaves the empty string.
        /// </summary>
        private string GetStringValueFromRegistry(RegistryHive hive, string subKeyPath, string valueName)
        {
            var ret = string.Empty;
            if (_registryScope == null || _registryScope.RegistryHive != hive || _registryScope.Architecture != _currentArchitecture)
            {
                _registryScope?.Dispose();
                _registryScope = new RegistryScope(hive, _ipAddress, _currentArchitecture);
            }

            var key = _registryScope.RegistryKey.OpenSubKey(subKeyPath, false);
            var val = key?.GetValue(valueName);
            if (val != null)
            {
                try
                {
                    ret = Convert.ToString(val);
                }
                catch{}
            }

            return ret;
        }

        /// <summary>
        /// Uses `StdRegProv.GetStringValue`, which reads string-typed values. When the value is
        /// absent or of another type, `sValue` is null, so the result stays empty. Errors in the
        /// call are logged.
        /// </summary>
        private string GetStringValueFromWmi(RegistryHive hive, string subKeyPath, string valueName)
        {
            var ret = string.Empty;
            CheckWmiConnection();

            try
            {
                var methodParameters = _wmiScope.ManagementRegistryClass.GetMethodParameters("GetStringValue");
                methodParameters["hDefKey"] = RegistryHiveToWmiRegHive(hive);
                methodParameters["sSubKeyName"] = subKeyPath;
                methodParameters["sValueName"] = valueName;

                var inputParameters = _wmiScope.ManagementRegistryClass.InvokeMethod("GetStringValue", methodParameters, null);
                var value = (string)inputParameters?.Properties["sValue"].Value;
                if (value != null)
                {
                    ret = value;
                }

            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error("Unable to enum value-names: Unknown error", ex);
            }

            return ret;
        }
        #endregion
        #region GetDwordValue
        /// <summary>
        /// Returns the value as an unsigned 32-bit number, or null when it is missing or not
        /// convertible.
        /// </summary>
        public uint? GetDwordValue(RegistryHive hive, string subKeyPath, string valueName)
        {
            if (_canRegistryDirectConnect)
            {
                return GetDwordValueFromRegistry(hive, subKeyPath, valueName);
            }

            return GetDwordValueFromWmi(hive, subKeyPath, valueName);
        }

        /// <summary>
        /// A DWORD comes back from the registry as a signed int and is reinterpreted bit for bit.
        /// For example, -1 becomes 4294967295. Other types go through their text form: a string
        /// "42" gives 42, a QWORD 7 gives 7, and "abc" or a number above uint.MaxValue gives null.
        /// </summary>
        private uint? GetDwordValueFromRegistry(RegistryHive hive, string subKeyPath, string valueName)
        {
            if (_registryScope == null || _registryScope.RegistryHive != hive || _registryScope.Architecture != _currentArchitecture)
            {
                _registryScope?.Dispose();
                _registryScope = new RegistryScope(hive, _ipAddress, _currentArchitecture);
            }

            var key = _registryScope.RegistryKey.OpenSubKey(subKeyPath, false);
            var val = key?.GetValue(valueName);
            if (val != null)
            {
                if (val is int dword)
                {
                    return unchecked((uint)dword);
                }

                if (uint.TryParse(val.ToString(), out var ret))
                {
                    return ret;
                }
            }

            return null;
        }

        /// <summary>
        /// Reads `uValue` from `StdRegProv.GetDWORDValue`; a missing value or one of another type
        /// leaves it null. Errors in the call are logged and give null.
        /// </summary>
        private uint? GetDwordValueFromWmi(RegistryHive hive, string subKeyPath, string valueName)
        {
            uint? ret = null;
            CheckWmiConnection();

            try
            {
                var methodParameters = _wmiScope.ManagementRegistryClass.GetMethodParameters("GetDWORDValue");
                methodParameters["hDefKey"] = RegistryHiveToWmiRegHive(hive);
                methodParameters["sSubKeyName"] = subKeyPath;
                methodParameters["sValueName"] = valueName;

                var inputParameters = _wmiScope.ManagementRegistryClass.InvokeMethod("GetDWORDValue", methodParameters, null);
                var val = (uint?)inputParameters?.Properties["uValue"].Value;
                if (val != null)
                {
                    ret = val;
                }

            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error("Unable to enum value-names: Unknown error", ex);
            }

            return ret;
        }
        #endregion

        #region GetBinaryValue
        /// <summary>
        /// Returns the raw bytes, or null when the value is missing.
        /// </summary>
        public byte[] GetBinaryValue(RegistryHive hive, string subKeyPath, string valueName)
        {
            if (_canRegistryDirectConnect)
            {
                return GetBinaryValueFromRegistry(hive, subKeyPath, valueName);
            }

            return GetBinaryValueFromWmi(hive, subKeyPath, valueName);
        }

        /// <summary>
        /// The `as` cast gives null for any value not stored as a byte array, for example a string
        /// or DWORD.
        /// </summary>
        private byte[] GetBinaryValueFromRegistry(RegistryHive hive, string subKeyPath, string valueName)
        {
            if (_registryScope == null || _registryScope.RegistryHive != hive || _registryScope.Architecture != _currentArchitecture)
            {
                _registryScope?.Dispose();
                _registryScope = new RegistryScope(hive, _ipAddress, _currentArchitecture);
            }

            var key = _registryScope.RegistryKey.OpenSubKey(subKeyPath, false);
            var val = key?.GetValue(valueName) as byte[];
            return val;
        }

        /// <summary>
        /// Calls `StdRegProv.GetBinaryValue` and returns the byte array read from the output. A
        /// missing output or an error gives null, and errors are logged.
        /// </summary>
        private byte[] GetBinaryValueFromWmi(RegistryHive hive, string subKeyPath, string valueName)
        {
            byte[] ret = null;
            CheckWmiConnection();

            try
            {
                var methodParameters = _wmiScope.ManagementRegistryClass.GetMethodParameters("GetBinaryValue");
                methodParameters["hDefKey"] = RegistryHiveToWmiRegHive(hive);
                methodParameters["sSubKeyName"] = subKeyPath;
                methodParameters["sValueName"] = valueName;

                var inputParameters = _wmiScope.ManagementRegistryClass.InvokeMethod("GetBinaryValue", methodParameters, null);
                var value = (byte[])inputParameters?.Properties["uValue"].Value;
                if (value != null)
                {
                    ret = value;
                }

            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error("Unable to enum value-names: Unknown error", ex);
            }

            return ret;
        }
        #endregion
        #region SetStringValue
        /// <summary>
        /// Writes a string value and creates the key first when needed; failures come back in the
        /// `Result` rather than as exceptions.
        /// </summary>
        public Result SetStringValue(RegistryHive hive, string subKeyPath, string valueName, string value)
        {
            if (_canRegistryDirectConnect)
            {
                return SetStringValueInRegistry(hive, subKeyPath, valueName, value);
            }

            return SetStringValueInWmi(hive, subKeyPath, valueName, value);
        }

        private Result SetStringValueInRegistry(RegistryHive hive, string subKeyPath, string valueName, string value)
        {
            try
            {
                if (_registryScope == null || _registryScope.RegistryHive != hive || _registryScope.Architecture != _currentArchitecture)
                {
                    _registryScope?.Dispose();
                    _registryScope = new RegistryScope(hive, _ipAddress, _currentArchitecture);
                }

                // Opened writable, because `SetValue` on a key opened read-only throws.
                var key = _registryScope.RegistryKey.OpenSubKey(subKeyPath, true);
                if (key == null)
                {
                    // The public `CreateKey` runs `CreateKeyInRegistry` here, since the direct
                    // flag is fixed. It uses the same cached hive, so the reopen below sees the
                    // new key. Its `Result` is not checked; the second null test catches a failed
                    // creation.
                    CreateKey(hive, subKeyPath);
                    key = _registryScope.RegistryKey.OpenSubKey(subKeyPath, true);
                }
                if (key == null)
                {
                    return Result.AsError("Unable to open base-key");
                }
                // A string argument makes the registry store the value as `REG_SZ`, replacing any
                // earlier value of that name and type.
                key.SetValue(valueName, value);
            }
            catch (Exception ex)
            {
                return Result.FromException(ex);
            }

            return Result.AsSuccess();
        }

        /// <summary>
        /// Always asks WMI to create the key before writing, so a missing key is not a separate
        /// case. An error from that step is returned unchanged. After that,
        /// `StdRegProv.SetStringValue` is invoked, and any non-zero `ReturnValue` becomes an error
        /// `Result` that carries the code.
        /// </summary>
        private Result SetStringValueInWmi(RegistryHive hive, string subKeyPath, string valueName, string value)
        {
            CheckWmiConnection();

            try
            {
                var res = CreateKey(hive, subKeyPath);
                if (res.IsError)
                {
                    return res;
                }

                var methodParameters = _wmiScope.ManagementRegistryClass.GetMethodParameters("SetStringValue");
                methodParameters["hDefKey"] = RegistryHiveToWmiRegHive(hive);
                methodParameters["sSubKeyName"] = subKeyPath;
                methodParameters["sValueName"] = valueName;
                methodParameters["sValue"] = value;

                var inputParameters = _wmiScope.ManagementRegistryClass.InvokeMethod("SetStringValue", methodParameters, null);
                // When no output object comes back, the fallback 2 makes the check below report an
                // error.
                var returnValue = (uint)(inputParameters?.Properties["ReturnValue"].Value ?? 2);
                if (returnValue != 0)
                {
                    return Result.AsError("Unable to set string-value: " + returnValue);
                }

            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error("Unable to enum value-names: Unknown error", ex);
                return Result.FromException(ex);
            }

            return Result.AsSuccess();
        }

        #endregion
        #region DeleteValue
        /// <summary>
        /// Removes one named value from a key and reports the outcome as a `Result`.
        /// </summary>
        public Result DeleteValue(RegistryHive hive, string subKeyPath, string valueName)
        {
            if (_canRegistryDirectConnect)
            {
                return DeleteValueInRegistry(hive, subKeyPath, valueName);
            }

            return DeleteValueInWmi(hive, subKeyPath, valueName);
        }

        private Result DeleteValueInRegistry(RegistryHive hive, string subKeyPath, string valueName)
        {
            try
            {
                if (_registryScope == null || _registryScope.RegistryHive != hive || _registryScope.Architecture != _currentArchitecture)
                {
                    _registryScope?.Dispose();
                    _registryScope = new RegistryScope(hive, _ipAddress, _currentArchitecture);
                }

                // The writable subkey is disposed right after the delete, unlike the read paths,
                // which leave their subkeys open.
                using (var key = _registryScope.RegistryKey.OpenSubKey(subKeyPath, true))
                {
                    if (key == null)
                    {
                        return Result.AsError("Unable to get base-key");
                    }

                    // With throwing turned on, a value that does not exist raises an exception,
                    // which the catch turns into an error `Result`.
                    key.DeleteValue(valueName, true);
                }
            }
            catch (Exception ex)
            {
                return Result.FromException(ex);
            }

            return Result.AsSuccess();
        }

        /// <summary>
        /// Invokes `StdRegProv.DeleteValue`; a non-zero or absent return code becomes an error
        /// `Result` that carries the code.
        /// </summary>
        private Result DeleteValueInWmi(RegistryHive hive, string subKeyPath, string valueName)
        {
            CheckWmiConnection();

            try
            {
                var methodParameters = _wmiScope.ManagementRegistryClass.GetMethodParameters("DeleteValue");
                methodParameters["hDefKey"] = RegistryHiveToWmiRegHive(hive);
                methodParameters["sSubKeyName"] = subKeyPath;
                methodParameters["sValueName"] = valueName;

                var inputParameters = _wmiScope.ManagementRegistryClass.InvokeMethod("DeleteValue", methodParameters, null);
                var returnValue = (uint)(inputParameters?.Properties["ReturnValue"].Value ?? 2);
                if (returnValue != 0)
                {
                    return Result.AsError("Unable to set string-value: " + returnValue);
                }
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error("Unable to enum value-names: Unknown error", ex);
                return Result.FromException(ex);
            }

            return Result.AsSuccess();
        }
        #endregion
        #region CreateKey
        /// <summary>
        /// Creates the key path in the chosen hive and view. `SetStringValueInRegistry` and
        /// `SetStringValueInWmi` also call it.
        /// </summary>
        public Result CreateKey(RegistryHive hive, string subKeyPath)
        {
            if (_canRegistryDirectConnect)
            {
                return CreateKeyInRegistry(hive, subKeyPath);
            }

            return CreateKeyInWmi(hive, subKeyPath);
        }

        private Result CreateKeyInRegistry(RegistryHive hive, string subKeyPath)
        {
            try
            {
                if (_registryScope == null || _registryScope.RegistryHive != hive || _registryScope.Architecture != _currentArchitecture)
                {
                    _registryScope?.Dispose();
                    _registryScope = new RegistryScope(hive, _ipAddress, _currentArchitecture);
                }

                // `CreateSubKey` also builds any missing parent keys along the path, and opens the
                // key when it already exists. The returned handle is not kept.
                _registryScope.RegistryKey.CreateSubKey(subKeyPath);
            }
            catch (Exception ex)
            {
                return Result.FromException(ex);
            }

            return Result.AsSuccess();
        }

        /// <summary>
        /// Invokes `StdRegProv.CreateKey`; a non-zero or absent return code becomes an error
        /// `Result`.
        /// </summary>
        private Result CreateKeyInWmi(RegistryHive hive, string subKeyPath)
        {
            CheckWmiConnection();

            try
            {
                var methodParameters = _wmiScope.ManagementRegistryClass.GetMethodParameters("CreateKey");
                methodParameters["hDefKey"] = RegistryHiveToWmiRegHive(hive);
                methodParameters["sSubKeyName"] = subKeyPath;

                var inputParameters = _wmiScope.ManagementRegistryClass.InvokeMethod("CreateKey", methodParameters, null);
                var returnValue = (uint)(inputParameters?.Properties["ReturnValue"].Value ?? 2);
                if (returnValue != 0)
                {
                    return Result.AsError("Unable to set string-value: " + returnValue);
                }
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error("Unable to enum value-names: Unknown error", ex);
                return Result.FromException(ex);
            }

            return Result.AsSuccess();
        }
        #endregion
        #region DeleteKey
        /// <summary>
        /// Removes one key and reports the outcome as a `Result`.
        /// </summary>
        public Result DeleteKey(RegistryHive hive, string subKeyPath)
        {
            if (_canRegistryDirectConnect)
            {
                return DeleteKeyInRegistry(hive, subKeyPath);
            }

            return DeleteKeyInWmi(hive, subKeyPath);
        }

        private Result DeleteKeyInRegistry(RegistryHive hive, string subKeyPath)
        {
            try
            {
                if (_registryScope == null || _registryScope.RegistryHive != hive || _registryScope.Architecture != _currentArchitecture)
                {
                    _registryScope?.Dispose();
                    _registryScope = new RegistryScope(hive, _ipAddress, _currentArchitecture);
                }

                // This overload throws when the key does not exist or still has subkeys, so only
                // an empty, existing key is removed; either exception becomes an error `Result`.
                _registryScope.RegistryKey.DeleteSubKey(subKeyPath);
            }
            catch (Exception ex)
            {
                return Result.FromException(ex);
            }

            return Result.AsSuccess();
        }

        /// <summary>
        /// Invokes `StdRegProv.DeleteKey`; a non-zero or absent return code becomes an error
        /// `Result`.
        /// </summary>
        private Result DeleteKeyInWmi(RegistryHive hive, string subKeyPath)
        {
            CheckWmiConnection();

            try
            {
                var methodParameters = _wmiScope.ManagementRegistryClass.GetMethodParameters("DeleteKey");
                methodParameters["hDefKey"] = RegistryHiveToWmiRegHive(hive);
                methodParameters["sSubKeyName"] = subKeyPath;

                var inputParameters = _wmiScope.ManagementRegistryClass.InvokeMethod("DeleteKey", methodParameters, null);
                var returnValue = (uint)(inputParameters?.Properties["ReturnValue"].Value ?? 2);
                if (returnValue != 0)
                {
                    return Result.AsError("Unable to set string-value: " + returnValue);
                }
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error("Unable to enum value-names: Unknown error", ex);
                return Result.FromException(ex);
            }

            return Result.AsSuccess();
        }
        #endregion

        #region Helper
        /// <summary>
        /// Switches the registry view for all later calls. An existing WMI scope with another view
        /// is replaced at once, which reconnects and can throw here. A cached registry hive is only
        /// dropped, and the next direct call reopens it with the new view.
        /// </summary>
        public void SetRegistryArchitecture(RegistryArchitecture view)
        {
            _currentArchitecture = view;
            if (_wmiScope != null
                && _wmiScope.Architecture != _currentArchitecture)
            {
                _wmiScope = new WmiScope(_isLocal, _domainName, _username, _password, _ipAddress, _currentArchitecture);
            }
            if (_registryScope != null
                && _registryScope.Architecture != _currentArchitecture)
            {
                _registryScope.Dispose();
                _registryScope = null;
            }
        }

        /// <summary>
        /// Creates the WMI scope on first use, or after it was never built. Any connection error
        /// passes to the caller, because every WMI method calls this outside its try block.
        /// </summary>
        private void CheckWmiConnection()
        {
            if (_wmiScope?.ManagementRegistryClass != null)
            {
                return;
            }

            _wmiScope = new WmiScope(_isLocal, _domainName, _username, _password, _ipAddress, _currentArchitecture);
        }
        /// <summary>
        /// Any value other than x64 maps to the 32-bit view.
        /// </summary>
        private static RegistryView GetRegistryArchitecture(RegistryArchitecture architecture)
        {
            return architecture == RegistryArchitecture.x64
                ? RegistryView.Registry64
                : RegistryView.Registry32;
        }


        /// <summary>
        /// Probes the direct path: logs on under a short-lived impersonation, makes sure
        /// RemoteRegistry can run, opens the remote local-machine hive, and lists its top-level
        /// keys. A service it started is stopped again. Any exception along the way gives false.
        /// </summary>
        private bool TestRegistryConnection()
        {
            try
            {
                using (var d = new DHCPImpersonator())
                {
                    var x = d.CrossDomainLogOn(_domainName, _username, _password);
                    using (var controller = new ServiceController(ServiceName, _ipAddress))
                    {
                        var svcInfo = ServiceHelper.GetServiceInfo(_ipAddress, controller);
                        // Same enabling steps as `ActivateServiceController`, repeated here
                        // because the probe runs before that method.
                        if (svcInfo.startType == "Disabled")
                        {
                            ServiceHelper.ChangeStartMode(_ipAddress, controller, ServiceStartMode.Manual);
                        }
                        var status = controller.Status;
                        if (controller.Status == ServiceControllerStatus.Stopped)
                        {
                            controller.Start();
                            controller.WaitForStatus(ServiceControllerStatus.Running);
                        }

                        // Opens the hive once with the default view just to prove the connection;
                        // the listing below then goes through the normal cached path with the
                        // current view.
                        using (Microsoft.Win32.RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, _ipAddress))
                        {
                            // An empty path lists the top-level keys of the local-machine hive;
                            // this call also fills `_registryScope`.
                            var keys = GetSubKeysFromRegistry(RegistryHive.LocalMachine, string.Empty);
                        }

                        // Only a service that was Stopped before this probe is stopped again.
                        if (status == ServiceControllerStatus.Stopped)
                        {
                            controller.Stop();
                        }
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                // The hive opened during the probe was opened under the temporary logon, which is
                // disposed here, so it is discarded on both outcomes.
                _registryScope?.Dispose();
                _registryScope = null;
            }
        }

        /// <summary>
        /// Turns a .NET hive into the handle `StdRegProv` expects as `hDefKey`. Other hives, such
        /// as performance data, throw. In the WMI methods this throw happens inside their try, so
        /// it ends up logged or as an error `Result`.
        /// </summary>
        private WmiRegHive RegistryHiveToWmiRegHive(RegistryHive hive)
        {
            switch (hive)
            {
            
                case RegistryHive.ClassesRoot:
                    return WmiRegHive.HKEY_CLASSES_ROOT;
                case RegistryHive.CurrentConfig:
                    return WmiRegHive.HKEY_CURRENT_CONFIG;
                case RegistryHive.CurrentUser:
                    return WmiRegHive.HKEY_CURRENT_USER;
                case RegistryHive.LocalMachine:
                    return WmiRegHive.HKEY_LOCAL_MACHINE;
                case RegistryHive.Users:
                    return WmiRegHive.HKEY_USERS;
                default:
                    throw new Exception("Unsupported registry-hive for wmi-operations!");
            }
        }

        /// <summary>
        /// Values are the predefined root-key handles that `StdRegProv` methods take in `hDefKey`.
        /// </summary>
        enum WmiRegHive : uint
        {
            HKEY_CLASSES_ROOT = 0x80000000,
            HKEY_CURRENT_USER = 0x80000001,
            HKEY_LOCAL_MACHINE = 0x80000002,
            HKEY_USERS = 0x80000003,
            HKEY_CURRENT_CONFIG = 0x80000005
        }
        #endregion
        #region IDisposable
        /// <summary>
        /// Closes the cached hive and the WMI class first. Then, only on the direct path, the
        /// RemoteRegistry service is put back to its earlier state and the logon is ended.
        /// </summary>
        public void Dispose()
        {
            _registryScope?.Dispose();
            _wmiScope?.Dispose();

            if (_canRegistryDirectConnect)
            {
                DeactivateServiceController();
                _authentification?.Dispose();
            }
        }
        #endregion
    }
}
