using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using DocuBoard.Inventory.Interfaces;
using Microsoft.Win32;

namespace DocuBoard.Inventory.Common
{
    /// <summary>
    /// Reads product keys from a machine's registry (Windows, Office) and the antivirus licence
    /// file. A remote machine is read through the remote registry and its administrative share
    /// under the given domain login; the local machine is read directly.
    /// </summary>
    public class LicenseKeyHelper
    {
        private const string WindowsCurrentVersionKey = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion";
        private static readonly string[] OfficeKeys = { @"SOFTWARE\Microsoft\Office", @"SOFTWARE\WOW6432Node\Microsoft\Office" };
        private const string DalrotiaLicenseFileName = "hbedv.key";
        private const string DalrotiaDefaultInstallationPath = @"Program Files (x86)\Dalrotia\AntiVir PersonalEdition Classic";

        private readonly IInventoryLogger _logger;

        public LicenseKeyHelper(IInventoryLogger logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// The Windows product key from DigitalProductId; null when it cannot be read.
        /// </summary>
        public LicenseKeyInformation GetOperatingSystemLicenseKey(string domain, string username, string password, string ip, bool isLocalMachine)
        {
            return ReadRegistry(domain, username, password, ip, isLocalMachine, hklm =>
            {
                using (RegistryKey key = hklm.OpenSubKey(WindowsCurrentVersionKey))
                {
                    return ReadLicense(key);
                }
            });
        }

        /// <summary>
        /// One entry per registered Office product that has a DigitalProductId; empty when none
        /// can be read.
        /// </summary>
        public List<LicenseKeyInformation> GetMicrosoftOfficeLicenseKey(string domain, string username, string password, string ip, bool isLocalMachine)
        {
            return ReadRegistry(domain, username, password, ip, isLocalMachine, hklm =>
            {
                var licenses = new List<LicenseKeyInformation>();
                foreach (string officeKeyName in OfficeKeys)
                {
                    using (RegistryKey officeKey = hklm.OpenSubKey(officeKeyName))
                    {
                        if (officeKey == null)
                        {
                            continue;
                        }
                        foreach (string versionName in officeKey.GetSubKeyNames())
                        {
                            using (RegistryKey registration = officeKey.OpenSubKey(versionName + @"\Registration"))
                            {
                                if (registration == null)
                                {
                                    continue;
                                }
                                foreach (string productCode in registration.GetSubKeyNames())
                                {
                                    using (RegistryKey product = registration.OpenSubKey(productCode))
                                    {
                                        LicenseKeyInformation license = ReadLicense(product);
                                        if (license != null)
                                        {
                                            license.IdentifyingNumber = productCode;
                                            licenses.Add(license);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return licenses;
            }) ?? new List<LicenseKeyInformation>();
        }

        /// <summary>
        /// The antivirus licence file of the machine as Base64 text (the form in which it is
        /// stored and later written back); null when the file cannot be read.
        /// </summary>
        public string GetDalrotiaLicenseHash(string domain, string username, string password, string ip, bool isLocalMachine)
        {
            string root = isLocalMachine ? @"C:\" : $@"\\{ip}\c$\";
            string path = Path.Combine(root, DalrotiaDefaultInstallationPath, DalrotiaLicenseFileName);
            try
            {
                using (var impersonator = isLocalMachine ? null : new RemoteImpersonatorBase())
                {
                    var impersonation = impersonator?.Impersonate(domain, username, password);
                    if (impersonation != null && impersonation.IsError)
                    {
                        _logger.Error($"Reading the antivirus licence of '{ip}': {impersonation.Message}");
                        return null;
                    }
                    return File.Exists(path) ? Convert.ToBase64String(File.ReadAllBytes(path)) : null;
                }
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                _logger.Error($"Reading the antivirus licence '{path}' failed.", ex);
                return null;
            }
        }

        private T ReadRegistry<T>(string domain, string username, string password, string ip, bool isLocalMachine, Func<RegistryKey, T> read) where T : class
        {
            try
            {
                if (isLocalMachine)
                {
                    using (RegistryKey hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
                    {
                        return read(hklm);
                    }
                }

                using (var impersonator = new RemoteImpersonatorBase())
                {
                    var impersonation = impersonator.Impersonate(domain, username, password);
                    if (impersonation.IsError)
                    {
                        _logger.Error($"Reading the licence keys of '{ip}': {impersonation.Message}");
                        return null;
                    }
                    using (RegistryKey hklm = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, ip, RegistryView.Registry64))
                    {
                        return read(hklm);
                    }
                }
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is System.Security.SecurityException)
            {
                _logger.Error($"Reading the licence keys of '{ip}' failed.", ex);
                return null;
            }
        }

        /// <summary>
        /// Decodes the key from the DigitalProductId value of <paramref name="key"/>; the licence
        /// type is "OEM" when the ProductId says so, else "Retail".
        /// </summary>
        private static LicenseKeyInformation ReadLicense(RegistryKey key)
        {
            if (!(key?.GetValue("DigitalProductId") is byte[] digitalProductId))
            {
                return null;
            }
            string licenseKey = DecodeProductKey(digitalProductId);
            if (licenseKey == null)
            {
                return null;
            }
            string productId = key.GetValue("ProductId") as string ?? key.GetValue("ProductID") as string;
            return new LicenseKeyInformation
            {
                LicenseKey = licenseKey,
                LicenseType = productId != null && productId.IndexOf("OEM", StringComparison.OrdinalIgnoreCase) >= 0 ? "OEM" : "Retail"
            };
        }

        /// <summary>
        /// DigitalProductId keeps the key in bytes 52..66 as a base-24 number over the alphabet
        /// below; keys from Windows 8 on are flagged in byte 66 and carry the position of an
        /// inserted "N". Returns null for a value too short to hold a key.
        /// </summary>
        internal static string DecodeProductKey(byte[] digitalProductId)
        {
            const int keyOffset = 52;
            const string digits = "BCDFGHJKMPQRTVWXY2346789";
            if (digitalProductId == null || digitalProductId.Length < keyOffset + 15)
            {
                return null;
            }

            var key = new byte[15];
            Array.Copy(digitalProductId, keyOffset, key, 0, 15);
            bool containsN = ((key[14] / 6) & 1) == 1;
            key[14] = (byte)(key[14] & 0xF7);

            var decoded = new char[25];
            int last = 0;
            for (int i = 24; i >= 0; i--)
            {
                int current = 0;
                for (int j = 14; j >= 0; j--)
                {
                    current = current * 256 ^ key[j];
                    key[j] = (byte)(current / 24);
                    current %= 24;
                }
                decoded[i] = digits[current];
                last = current;
            }

            string keyText = new string(decoded);
            if (containsN)
            {
                keyText = keyText.Substring(1, last) + "N" + keyText.Substring(last + 1);
            }

            var result = new StringBuilder();
            for (int i = 0; i < 25; i += 5)
            {
                if (i > 0)
                {
                    result.Append('-');
                }
                result.Append(keyText.Substring(i, 5));
            }
            return result.ToString();
        }
    }
}
