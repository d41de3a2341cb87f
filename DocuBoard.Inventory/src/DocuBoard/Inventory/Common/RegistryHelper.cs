/*
 * Reads and writes registry keys and values on a local or remote Windows machine through one of
 * two paths that the constructor picks once: the .NET RegistryKey API, for which remote targets
 * need the RemoteRegistry service started, or the WMI StdRegProv class. Each public operation
 * checks _canRegistryDirectConnect and forwards to a matching Registry or Wmi private method. Both
 * paths use the 32- or 64-bit view last set by SetRegistryArchitecture. The direct path caches one
 * open base key in _registryScope, while the WMI path connects lazily through CheckWmiConnection.
 * Dispose closes both handles and, on the direct path, puts the service back and disposes the
 * impersonator.
 */
using DocuBoard.Inventory.Interfaces;
using static System.ServiceProcess.ServiceController;
using System;
using System.Collections.Generic;
using System.ServiceProcess;
using DocuBoard.Common.Helper;
using Microsoft.Win32;
using DocuBoard.Common.Extensions;
using System.Management;

namespace DocuBoard.Inventory.Common;

public class RegistryHelper : IDisposable
{
    /// <summary>
    /// Lets a caller ask for the direct registry path first. Only Registry triggers a connection
    /// test; Wmi and null both go straight to WMI, and WMI falls back to the registry only when
    /// building its scope throws.
    /// </summary>
    public enum RegistryAccessInterface
    {
        Registry,
        Wmi
    }

    /// <summary>
    /// Set once in the constructor and never changed afterwards. It picks the path for every public
    /// read, write, create and delete, and decides whether Dispose touches the RemoteRegistry
    /// service.
    /// </summary>
    private readonly bool _canRegistryDirectConnect;
    private readonly string _ipAddress;
    private readonly bool _isLocal;
    private readonly string _domainName;
    private readonly string _username;
    private readonly string _password;
    private readonly IInventoryLogger _logger;
    private const string ServiceName = "RemoteRegistry";
    /// <summary>
    /// Holds the service status seen just before ActivateServiceController may start it, so
    /// DeactivateServiceController can stop the service again only if it was stopped. It keeps its
    /// default value when ActivateServiceController never runs, as on the local path.
    /// </summary>
    private ServiceControllerStatus _serviceControllerDefaultStatus;
    /// <summary>
    /// Created only on the direct remote path and kept for the object's lifetime, because the
    /// cross-domain logon has to outlast the constructor for the later registry calls. It is
    /// disposed in Dispose.
    /// </summary>
    private readonly DHCPImpersonator _authentification;
    private WmiScope _wmiScope;
    /// <summary>
    /// A lazily opened base key that is reused while hive and view stay the same. Every direct-path
    /// method reopens it when either one differs, and it is null after TestRegistryConnection and
    /// after a view change.
    /// </summary>
    private RegistryScope _registryScope;
    /// <summary>
    /// Starts at the 32-bit view, so callers that need the 64-bit view must call
    /// SetRegistryArchitecture before reading.
    /// </summary>
    private RegistryArchitecture _currentArchitecture = RegistryArchitecture.x32;

    public RegistryHelper(string ipAddress, bool isLocal, string domainName, string username, string password, IInventoryLogger logger, RegistryAccessInterface? accessInterface = null)
    {
        _ipAddress = ipAddress;
        _isLocal = isLocal;
        _domainName = domainName;
        _username = username;
        _password = password;
        _logger = logger;

        // A local machine is always read directly, so no connection test, logon, service start or
        // WMI scope is set up here.
        if (_isLocal)
        {
            _canRegistryDirectConnect = true;
            return;
        }

        string exceptionMessage = null;

        try
        {
            // The connection test itself never throws, because it turns every failure into false.
            // Any exception caught below therefore comes from building the WMI scope.
            _canRegistryDirectConnect = accessInterface == RegistryAccessInterface.Registry
                ? TestRegistryConnection()
                : false;

            if (!_canRegistryDirectConnect)
            {
                _wmiScope = new WmiScope(isLocal, domainName, username, password, ipAddress, _currentArchitecture);
            }
        }
        catch (Exception ex)
        {
            // The WMI error text is kept so it can be put in front of the final failure message if
            // the registry fallback also fails.
            exceptionMessage = ex.Message;

            // As a fallback after WMI failed, the direct path is tested even when the caller asked
            // for WMI.
            _canRegistryDirectConnect = TestRegistryConnection();
        }

        if (_canRegistryDirectConnect)
        {
            _authentification = new DHCPImpersonator(_logger);
            // With no username the calls run under the current identity, and no logon is
            // attempted.
            if (!string.IsNullOrWhiteSpace(_username))
            {
                _authentification.CrossDomainLogOn(_domainName, _username, _password);
            }
            // Makes sure the RemoteRegistry service can start and is running, and records its
            // earlier status for Dispose.
            ActivateServiceController();
        }
        else
        {
            // Neither path worked. The Data entry ConnectionError lets callers tell this
            // connection failure apart from other exceptions.
            if (_wmiScope?.Scope == null || !_wmiScope.Scope.IsConnected)
            {
                var ex = new Exception($"{exceptionMessage}\nDie Verbindung zu Registry ist fehlgeschlagen.");
                ex.Data.Add("ConnectionError", true);
                throw ex;
            }
        }
    }

    /// <summary>
    /// Works like the service part of TestRegistryConnection, but leaves the service running for
    /// the object's lifetime. A Disabled start type is changed to Manual first, because a disabled
    /// service cannot be started. WaitForStatus blocks with no timeout until the service reports
    /// Running.
    /// </summary>
    private void ActivateServiceController()
    {
        using var serviceController = new ServiceController(ServiceName, _ipAddress);

        var service = ServiceHelper.GetServiceInfo(_ipAddress, serviceController);
        if (service.startType == "Disabled")
        {
            ServiceHelper.ChangeStartMode(_ipAddress, serviceController, ServiceStartMode.Manual);
        }

        _serviceControllerDefaultStatus = serviceController.Status;
        if (serviceController.Status == ServiceControllerStatus.Stopped)
        {
            serviceController.Start();
            serviceController.WaitForStatus(ServiceControllerStatus.Running);
        }
    }

    /// <summary>
    /// Stops the service only when it was Stopped before ActivateServiceController. A service that
    /// was already Running is left alone, as is the unset default status on the local path. Errors
    /// are logged and not thrown, so Dispose always finishes.
    /// </summary>
    private void DeactivateServiceController()
    {
        if (_serviceControllerDefaultStatus == ServiceControllerStatus.Running)
        {
            return;
        }

        try
        {
            using var serviceController = new ServiceController(ServiceName, _ipAddress);

            if (_serviceControllerDefaultStatus == ServiceControllerStatus.Stopped)
            {
                serviceController.Stop();
            }
        }
        catch (Exception ex)
        {
            _logger.Error("Error stopping registry service:\n" + ex.Message, ex);
        }
    }

    /// <summary>
    /// Returns the names of the direct child keys under subKeyPath. Both paths give an empty array,
    /// not null, when nothing is found.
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

        // This same reuse check appears in every direct-path method. It reopens the base key when
        // nothing is cached or when the cached one belongs to another hive or view. For example, a
        // LocalMachine read followed by a CurrentUser read closes the LocalMachine handle.
        if (_registryScope == null || _registryScope.RegistryHive != hive || _registryScope.Architecture != _currentArchitecture)
        {
            _registryScope?.Dispose();
            
            _registryScope = new RegistryScope(hive, _ipAddress, _currentArchitecture, _isLocal);
        }

        // The key is opened read-only. A missing path gives null, which flows through the
        // null-conditional call to an empty result.
        var key = _registryScope.RegistryKey.OpenSubKey(subKeyPath, false);

        var subKeyNames = key?.GetSubKeyNames();
        if (subKeyNames != null)
        {
            subKeys.AddRange(subKeyNames);
        }
        return subKeys.ToArray();
    }

    private string[] GetSubKeysFromWmi(RegistryHive hive, string subKeyPath)
    {
        var subKeys = new List<string>();

        // This runs outside the try block, so a failure to connect WMI reaches the caller as an
        // exception instead of being logged.
        CheckWmiConnection();

        try
        {
            var managementOutParams = _wmiScope.ManagementRegistryClass.GetMethodParameters("EnumKey");
            // StdRegProv takes the hive as the numeric predefined handle, so the .NET hive is
            // mapped first. An unmapped hive throws here, the catch below logs it, and an empty
            // array comes back.
            managementOutParams["hDefKey"] = RegistryHiveToWmiRegHive(hive);
            managementOutParams["sSubKeyName"] = subKeyPath;

            var outParams = _wmiScope.ManagementRegistryClass.InvokeMethod("EnumKey", managementOutParams, null);

            // A null sNames, for example for a key with no children or a failed call, leaves the
            // list empty.
            var subKeyNames = (string[])outParams?.Properties["sNames"].Value;
            if (subKeyNames != null)
            {
                subKeys.AddRange(subKeyNames);
            }
        }
        catch (Exception e)
        {
            _logger.Error("Error get value names from registry by wmi.", e);
        }

        return subKeys.ToArray();
    }

    /// <summary>
    /// Returns the names of the values directly under subKeyPath, or an empty array when the key is
    /// missing or the lookup fails.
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
        var values = new List<string>();

        if (_registryScope == null || _registryScope.RegistryHive != hive || _registryScope.Architecture != _currentArchitecture)
        {
            _registryScope?.Dispose();

            _registryScope = new RegistryScope(hive, _ipAddress, _currentArchitecture, _isLocal);
        }

        var key = _registryScope.RegistryKey.OpenSubKey(subKeyPath, false);

        // A missing key makes valueNames null, and the method then returns an empty array.
        var valueNames = key?.GetValueNames();
        if (valueNames != null)
        {
            values.AddRange(valueNames);
        }

        return values.ToArray();
    }

    private string[] GetValueNamesFromWmi(RegistryHive hive, string subKeyPath)
    {
        var values = new List<string>();

        CheckWmiConnection();

        try
        {
            var managementOutParams = _wmiScope.ManagementRegistryClass.GetMethodParameters("EnumValues");
            managementOutParams["hDefKey"] = RegistryHiveToWmiRegHive(hive);
            managementOutParams["sSubKeyName"] = subKeyPath;
            var outParams = _wmiScope.ManagementRegistryClass.InvokeMethod("EnumValues", managementOutParams, null);

            var valueNames = (string[])outParams?.Properties["sNames"].Value;
            if (valueNames != null)
            {
                values.AddRange(valueNames);
            }
        }
        catch (Exception e)
        {
            _logger.Error($"Error get value names from registry by wmi.", e);
        }

        return values.ToArray();
    }

    /// <summary>
    /// Returns the value as text. A missing key, missing value or failed lookup gives an empty
    /// string, never null.
    /// </summary>
    public string GetStringValue(RegistryHive hive, string subKeyPath,
        string valueName)
    {
        if (_canRegistryDirectConnect)
        {
            return GetStringValueFromRegistry(hive, subKeyPath, valueName);
        }

        return GetStringValueFromWmi(hive, subKeyPath, valueName);
    }

    private string GetStringValueFromRegistry(RegistryHive hive, string subKeyPath, string valueName)
    {
        var stringValue = "";

        if (_registryScope == null || _registryScope.RegistryHive != hive || _registryScope.Architecture != _currentArchitecture)
        {
            _registryScope?.Dispose();

            _registryScope = new RegistryScope(hive, _ipAddress, _currentArchitecture, _isLocal);
        }

        var key = _registryScope.RegistryKey.OpenSubKey(subKeyPath, false);

        // A missing key or value leaves value null, and the early return then hands back the empty
        // string.
        var value = key?.GetValue(valueName);
        try
        {
            if (value is null)
            {
                return stringValue;
            }

            // Values that are not strings are turned into text. For example, a DWORD holding 5
            // comes back as "5".
            stringValue = Convert.ToString(value);
        }
        catch
        {
            // ignore
        }

        return stringValue;
    }

    private string GetStringValueFromWmi(RegistryHive hive, string subKeyPath, string valueName)
    {
        var stringValue = "";

        CheckWmiConnection();

        try
        {
            var managementOutParams = _wmiScope.ManagementRegistryClass.GetMethodParameters("GetStringValue");
            managementOutParams["hDefKey"] = RegistryHiveToWmiRegHive(hive);
            managementOutParams["sSubKeyName"] = subKeyPath;
            managementOutParams["sValueName"] = valueName;

            var outParams = _wmiScope.ManagementRegistryClass.InvokeMethod("GetStringValue", managementOutParams, null);

            // StdRegProv GetStringValue returns the data in sValue. A null result leaves the
            // empty-string default in place.
            var value = (string)outParams?.Properties["sValue"].Value;
            if (value != null)
            {
                stringValue = value;
            }
        }
        catch (Exception e)
        {
            _logger.Error($"Error get value names from registry by wmi.", e);
        }

        return stringValue;
    }

    /// <summary>
    /// Returns null when the value cannot be read as an unsigned 32-bit number, so callers must
    /// check HasValue.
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
    /// Returns null when the key or value is missing or its text does not parse as a uint. The
    /// registry hands DWORDs back as int, which is taken bit for bit, so 0xFFFFFFFF gives
    /// 4294967295.
    /// </summary>
    private uint? GetDwordValueFromRegistry(RegistryHive hive, string subKeyPath, string valueName)
    {
        if (_registryScope == null || _registryScope.RegistryHive != hive || _registryScope.Architecture != _currentArchitecture)
        {
            _registryScope?.Dispose();

            _registryScope = new RegistryScope(hive, _ipAddress, _currentArchitecture, _isLocal);
        }

        var key = _registryScope.RegistryKey.OpenSubKey(subKeyPath, false);
        var val = key?.GetValue(valueName);

        if (val is int dword)
        {
            return unchecked((uint)dword);
        }

        // Anything that is not an int goes through its text form. For example, a QWORD stored as 7
        // parses to 7, while a number above uint.MaxValue, a non-numeric string or a missing value
        // gives null.
        if (!uint.TryParse(val?.ToString(), out uint value))
        {
            return null;
        }

        return value;
    }

    private uint? GetDwordValueFromWmi(RegistryHive hive, string subKeyPath, string valueName)
    {
        uint? intValue = null;

        CheckWmiConnection();

        try
        {
            var managementOutParams = _wmiScope.ManagementRegistryClass.GetMethodParameters("GetDWORDValue");
            managementOutParams["hDefKey"] = RegistryHiveToWmiRegHive(hive);
            managementOutParams["sSubKeyName"] = subKeyPath;
            managementOutParams["sValueName"] = valueName;

            var outParams = _wmiScope.ManagementRegistryClass.InvokeMethod("GetDWORDValue", managementOutParams, null);

            // A null uValue becomes a null uint?, so the result stays null.
            uint? value = ((uint?)outParams?.Properties["uValue"].Value);
            if (value.HasValue)
            {
                intValue = value;
            }
        }
        catch (Exception e)
        {
            _logger.Error($"Error get value names from registry by wmi.", e);
        }

        return intValue;
    }

    /// <summary>
    /// Returns the raw bytes, or null when the key or value is missing, the value is not binary, or
    /// the WMI call fails.
    /// </summary>
    public byte[] GetBinaryValue(RegistryHive hive, string subKeyPath,
        string valueName)
    {
        if (_canRegistryDirectConnect)
        {
            return GetBinaryValueFromRegistry(hive, subKeyPath, valueName);
        }

        return GetBinaryValueFromWmi(hive, subKeyPath, valueName);
    }

    private byte[] GetBinaryValueFromRegistry(RegistryHive hive, string subKeyPath, string valueName)
    {
        if (_registryScope == null || _registryScope.RegistryHive != hive || _registryScope.Architecture != _currentArchitecture)
        {
            _registryScope?.Dispose();

            _registryScope = new RegistryScope(hive, _ipAddress, _currentArchitecture, _isLocal);
        }

        var key = _registryScope.RegistryKey.OpenSubKey(subKeyPath, false);

        // The as-cast makes a value of any other type, such as a string, come back as null and not
        // throw.
        var value = key?.GetValue(valueName) as byte[];
        return value;
    }

    private byte[] GetBinaryValueFromWmi(RegistryHive hive, string subKeyPath, string valueName)
    {
        byte[] binaryValue = null;

        CheckWmiConnection();

        try
        {
            var managementOutParams = _wmiScope.ManagementRegistryClass.GetMethodParameters("GetBinaryValue");
            managementOutParams["hDefKey"] = RegistryHiveToWmiRegHive(hive);
            managementOutParams["sSubKeyName"] = subKeyPath;
            managementOutParams["sValueName"] = valueName;

            var outParams = _wmiScope.ManagementRegistryClass.InvokeMethod("GetBinaryValue", managementOutParams, null);

            // StdRegProv returns binary data in the uValue property.
            var value = (byte[])outParams?.Properties["uValue"].Value;
            if (value != null)
            {
                binaryValue = value;
            }
        }
        catch (Exception e)
        {
            _logger.Error($"Error get value names from registry by wmi.", e);
        }

        return binaryValue;
    }

    /// <summary>
    /// Writes valueName under subKeyPath as a string value and creates the key path when it is
    /// missing. The outcome is returned as a Result, so this method does not throw for registry
    /// errors.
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

                _registryScope = new RegistryScope(hive, _ipAddress, _currentArchitecture, _isLocal);
            }

            // The key is opened writable, because SetValue on a read-only key would throw.
            var key = _registryScope.RegistryKey.OpenSubKey(subKeyPath, true);
            if (key == null)
            {
                // Goes through the public CreateKey, which takes the direct path here and reuses
                // the same cached base key. Its Result is not checked; the second null check below
                // catches a key that still cannot be opened.
                CreateKey(hive, subKeyPath);

                key = _registryScope.RegistryKey.OpenSubKey(subKeyPath, true);
            }

            if (key == null)
            {
                return Result.AsError("Ein Registry Pfad konnte nicht erreicht werden.");
            }

            // A string argument is stored by RegistryKey.SetValue as a plain string value,
            // replacing any value of the same name.
            key.SetValue(valueName, value);
        }
        catch (Exception e)
        {
            return Result.FromException(e);
        }

        return Result.AsSuccess();
    }

    private Result SetStringValueInWmi(RegistryHive hive, string subKeyPath, string valueName, string value)
    {
        CheckWmiConnection();

        try
        {
            // CreateKey runs before every write, so a missing key path is created first. Its error
            // Result is returned unchanged, and the write is then not attempted.
            var createKeyResult = CreateKey(hive, subKeyPath);
            if (createKeyResult.IsError)
            {
                return createKeyResult;
            }

            var managementOutParams = _wmiScope.ManagementRegistryClass.GetMethodParameters("SetStringValue");
            managementOutParams["hDefKey"] = RegistryHiveToWmiRegHive(hive);
            managementOutParams["sSubKeyName"] = subKeyPath;
            managementOutParams["sValueName"] = valueName;
            managementOutParams["sValue"] = value;

            var outParams = _wmiScope.ManagementRegistryClass.InvokeMethod("SetStringValue", managementOutParams, null);

            // StdRegProv reports success as ReturnValue 0, and any other code is returned as an
            // error Result that includes the number.
            uint returnCode = (uint)(outParams?.Properties["ReturnValue"].Value ?? 2);

            if (returnCode is not 0)
            {
                return Result.AsError($"Return value is not Success (0). Return value: {returnCode}");
            }
        }
        catch (Exception e)
        {
            _logger.Error($"Error get value names from registry by wmi.", e);

            return Result.FromException(e);
        }

        return Result.AsSuccess();
    }

    /// <summary>
    /// Removes one value from a key and reports success or failure as a Result.
    /// </summary>
    public Result DeleteValue(RegistryHive hive, string subKeyPath,
        string valueName)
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

                _registryScope = new RegistryScope(hive, _ipAddress, _currentArchitecture, _isLocal);
            }

            // Unlike the other direct-path methods, this one disposes the opened subkey at the end
            // of the block.
            using var key = _registryScope.RegistryKey.OpenSubKey(subKeyPath, true);
            if (key == null)
            {
                return Result.AsError("Key not found");
            }

            // RegistryKey.DeleteValue throws when the value does not exist, so a missing value
            // becomes an error Result through the catch.
            key.DeleteValue(valueName);
        }
        catch (Exception e)
        {
            return Result.FromException(e);
        }

        return Result.AsSuccess();
    }

    private Result DeleteValueInWmi(RegistryHive hive, string subKeyPath, string valueName)
    {
        CheckWmiConnection();

        try
        {
            var managementOutParams = _wmiScope.ManagementRegistryClass.GetMethodParameters("DeleteValue");
            managementOutParams["hDefKey"] = RegistryHiveToWmiRegHive(hive);
            managementOutParams["sSubKeyName"] = subKeyPath;
            managementOutParams["sValueName"] = valueName;

            var outParams = _wmiScope.ManagementRegistryClass.InvokeMethod("DeleteValue", managementOutParams, null);

            uint returnCode = (uint)(outParams?.Properties["ReturnValue"].Value ?? 2);

            if (returnCode is not 0)
            {
                return Result.AsError($"Return value is not Success (0). Return value: {returnCode}");
            }
        }
        catch (Exception e)
        {
            _logger.Error($"Error get value names from registry by wmi.", e);

            return Result.FromException(e);
        }

        return Result.AsSuccess();
    }

    /// <summary>
    /// Creates subKeyPath under the hive, together with any missing parent keys on the direct path.
    /// SetStringValue uses it to prepare the path before writing.
    /// </summary>
    public Result CreateKey(RegistryHive hive,
        string subKeyPath)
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

                _registryScope = new RegistryScope(hive, _ipAddress, _currentArchitecture, _isLocal);
            }

            // CreateSubKey opens the key if it already exists, so calling this on an existing path
            // still succeeds.
            _registryScope.RegistryKey.CreateSubKey(subKeyPath);
        }
        catch (Exception e)
        {
            return Result.FromException(e);
        }

        return Result.AsSuccess();
    }

    private Result CreateKeyInWmi(RegistryHive hive, string subKeyPath)
    {
        CheckWmiConnection();

        try
        {
            var managementOutParams = _wmiScope.ManagementRegistryClass.GetMethodParameters("CreateKey");
            managementOutParams["hDefKey"] = RegistryHiveToWmiRegHive(hive);
            managementOutParams["sSubKeyName"] = subKeyPath;

            var outParams = _wmiScope.ManagementRegistryClass.InvokeMethod("CreateKey", managementOutParams, null);

            uint returnCode = (uint)(outParams?.Properties["ReturnValue"].Value ?? 2);

            if (returnCode is not 0)
            {
                return Result.AsError($"Return value is not Success (0). Return value: {returnCode}");
            }
        }
        catch (Exception e)
        {
            _logger.Error($"Error get value names from registry by wmi.", e);

            return Result.FromException(e);
        }

        return Result.AsSuccess();
    }

    /// <summary>
    /// Deletes the key at subKeyPath and reports the outcome as a Result.
    /// </summary>
    public Result DeleteKey(RegistryHive hive,
        string subKeyPath)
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

                _registryScope = new RegistryScope(hive, _ipAddress, _currentArchitecture, _isLocal);
            }

            // DeleteSubKey throws when the key is missing or still has child keys, and either case
            // becomes an error Result.
            _registryScope.RegistryKey.DeleteSubKey(subKeyPath);
        }
        catch (Exception e)
        {
            return Result.FromException(e);
        }

        return Result.AsSuccess();
    }

    private Result DeleteKeyInWmi(RegistryHive hive, string subKeyPath)
    {
        CheckWmiConnection();

        try
        {
            var managementOutParams = _wmiScope.ManagementRegistryClass.GetMethodParameters("DeleteKey");
            managementOutParams["hDefKey"] = RegistryHiveToWmiRegHive(hive);
            managementOutParams["sSubKeyName"] = subKeyPath;

            var outParams = _wmiScope.ManagementRegistryClass.InvokeMethod("DeleteKey", managementOutParams, null);

            uint returnCode = (uint)(outParams?.Properties["ReturnValue"].Value ?? 2);

            if (returnCode is not 0)
            {
                return Result.AsError($"Return value is not Success (0). Return value: {returnCode}");
            }
        }
        catch (Exception e)
        {
            _logger.Error($"Error get value names from registry by wmi.", e);

            return Result.FromException(e);
        }

        return Result.AsSuccess();
    }

    /// <summary>
    /// Changes the view for every later call. An existing WMI scope is rebuilt at once for the new
    /// view, which connects right away and can throw. The cached base key is closed and then
    /// reopened on the next direct-path call.
    /// </summary>
    public void SetRegistryArchitecture(RegistryArchitecture view)
    {
        _currentArchitecture = view;

        // Only a scope whose view differs is rebuilt. When no WMI scope exists yet, the next WMI
        // call builds one through CheckWmiConnection.
        if (_wmiScope != null && _wmiScope.Architecture != _currentArchitecture)
        {
            _wmiScope = new WmiScope(_isLocal, _domainName, _username, _password, _ipAddress, _currentArchitecture);
        }

        if (_registryScope != null && _registryScope.Architecture != _currentArchitecture)
        {
            _registryScope.Dispose();
            _registryScope = null;
        }
    }

    /// <summary>
    /// Builds and connects the WMI scope on first use, or when the constructor never built one. A
    /// scope that already exists is reused without checking that it is still connected.
    /// </summary>
    private void CheckWmiConnection()
    {
        if (_wmiScope?.ManagementRegistryClass == null)
        {
            _wmiScope = new WmiScope(_isLocal, _domainName, _username, _password, _ipAddress, _currentArchitecture);
        }
    }

    /// <summary>
    /// Maps the view for RegistryKey. x64 gives the 64-bit view, and x32 or any other value gives
    /// the 32-bit view.
    /// </summary>
    private static RegistryView GetRegistryArchitecture(RegistryArchitecture architecture)
    {
        return architecture == RegistryArchitecture.x64 ? RegistryView.Registry64 : RegistryView.Registry32;
    }

    /// <summary>
    /// These are the predefined hive handles that StdRegProv expects in its hDefKey parameter.
    /// </summary>
    private enum WmiRegHive : uint
    {
        HKEY_CLASSES_ROOT = 0x80000000,
        HKEY_CURRENT_USER = 0x80000001,
        HKEY_LOCAL_MACHINE = 0x80000002,
        HKEY_USERS = 0x80000003,
        HKEY_CURRENT_CONFIG = 0x80000005
    }

    /// <summary>
    /// The numeric values 32 and 64 go straight into the WMI __ProviderArchitecture context, so
    /// they must not be renumbered.
    /// </summary>
    public enum RegistryArchitecture
    {
        x32 = 32,
        x64 = 64
    }

    /// <summary>
    /// Checks that the direct path works end to end: it logs on, enables and starts RemoteRegistry,
    /// opens the remote LocalMachine hive and lists its root keys. A service it started is stopped
    /// again only when all of this succeeds. Any exception gives false.
    /// </summary>
    private bool TestRegistryConnection()
    {
        try
        {
            using (var impersonator = new DHCPImpersonator(_logger))
            {
                var isLoggedOn = impersonator.CrossDomainLogOn(_domainName, _username, _password);
                using (var serviceController = new ServiceController(ServiceName, _ipAddress))
                {
                    var service = ServiceHelper.GetServiceInfo(_ipAddress, serviceController);
                    if (service.startType == "Disabled")
                    {
                        ServiceHelper.ChangeStartMode(_ipAddress, serviceController, ServiceStartMode.Manual);
                    }

                    var defaultState = serviceController.Status;
                    if (serviceController.Status == ServiceControllerStatus.Stopped)
                    {
                        serviceController.Start();
                        serviceController.WaitForStatus(ServiceControllerStatus.Running);
                    }

                    // This handle is opened only to prove the remote hive is reachable and is
                    // closed at once. The listing below opens its own base key in the current
                    // view.
                    using (RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, _ipAddress, RegistryView.Default))
                    {
                        // Fills _registryScope as a side effect. The finally block closes it, so
                        // the constructor does not keep a handle that was opened under this
                        // short-lived logon.
                        var subkeys = GetSubKeysFromRegistry(RegistryHive.LocalMachine, "");
                    }

                    if (defaultState == ServiceControllerStatus.Stopped)
                    {
                        serviceController.Stop();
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
            _registryScope?.Dispose();
            _registryScope = null;
        }
    }

    /// <summary>
    /// Used by every WMI method inside its try block. PerformanceData or any other hive without a
    /// mapping throws here, and the caller then logs it and returns an empty or error result.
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
                throw new Exception("Not Supported wmi RegistryHive");
        }
    }

    /// <summary>
    /// The scopes are released first. The service and impersonator steps run only on the direct
    /// path, and on the local path the unset service status stops nothing.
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

    /// <summary>
    /// Wraps one connected WMI session to root\cimv2 for a fixed view. The constructor throws when
    /// Connect fails, which both the main constructor and CheckWmiConnection depend on.
    /// </summary>
    private class WmiScope : IDisposable
    {
        public ManagementScope Scope { get; }
        public RegistryArchitecture Architecture { get; }
        public ManagementClass ManagementRegistryClass { get; }

        public WmiScope(bool isLocal, string domainName, string userName, string password, string ipAddress, RegistryArchitecture architecture)
        {
            Architecture = architecture;

            if (!isLocal)
            {
                string fullUserName = userName;
                if (!string.IsNullOrWhiteSpace(domainName))
                {
                    fullUserName = domainName + "\\" + fullUserName;
                }

                var connection = new ConnectionOptions
                {
                    Username = fullUserName,
                    Impersonation = ImpersonationLevel.Impersonate,
                    Authentication = AuthenticationLevel.PacketPrivacy,
                    EnablePrivileges = true,
                    Password = password
                };

                connection.Context.Add("__ProviderArchitecture", architecture);
                connection.Context.Add("__RequiredArchitecture", true); // Forcing the provider to run with the desired architecture.

                Scope = new ManagementScope(@"\\" + ipAddress + @"\root\cimv2", connection);
            }
            else
            {
                // On the local machine no credentials are set, so WMI runs under the current
                // identity while still asking for the chosen view.
                var connection = new ConnectionOptions();
                connection.Context.Add("__ProviderArchitecture", architecture);
                connection.Context.Add("__RequiredArchitecture", true); // Forcing the provider to run with the desired architecture.

                Scope = new ManagementScope(@"\\" + ipAddress + @"\root\cimv2", connection);
            }
            Scope.Connect();

            // StdRegProv is the WMI class whose methods, such as EnumKey and GetStringValue, the
            // Wmi methods invoke by name.
            ManagementRegistryClass = new ManagementClass(
                Scope,
                new ManagementPath("StdRegProv"),
                null);
        }

        /// <summary>
        /// Only the registry class is disposed. ManagementScope has no Dispose method.
        /// </summary>
        public void Dispose()
        {
            ManagementRegistryClass.Dispose();
        }
    }

    /// <summary>
    /// Holds one open base key for one hive and view. The outer class compares both properties to
    /// decide whether this instance can be reused.
    /// </summary>
    private class RegistryScope : IDisposable
    {
        public RegistryArchitecture Architecture { get; }
        public RegistryHive RegistryHive { get; }
        public RegistryKey RegistryKey { get; }

        public RegistryScope(RegistryHive hive, string ipAddress, RegistryArchitecture view, bool isLocal)
        {
            Architecture = view;
            RegistryHive = hive;
            // OpenBaseKey opens the hive on this machine and is used only for the local machine.
            // Every other target is opened by OpenRemoteBaseKey on ipAddress.
            RegistryKey = isLocal
                ? RegistryKey.OpenBaseKey(hive, GetRegistryArchitecture(view))
                : RegistryKey.OpenRemoteBaseKey(hive, ipAddress, GetRegistryArchitecture(view));
        }

        /// <summary>
        /// Closing the base key here is why every replacement in the outer class disposes the old
        /// scope first.
        /// </summary>
        public void Dispose()
        {
            RegistryKey.Dispose();
        }
    }
}
