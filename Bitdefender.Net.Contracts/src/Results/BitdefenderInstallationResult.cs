/*
 * Reads the result of an installation-package call. The envelope's result is a list with one entry
 * per package, each naming the package and its company and carrying download links by platform.
 * Install links exist for Windows, Mac, Mac on ARM and Linux. Full kits exist per architecture for
 * Windows and Linux (32-bit, 64-bit, ARM64) and for Mac and Mac ARM64. Each field maps to the JSON
 * property of the same camel-case name, and links absent from the JSON stay null.
 */
using Bitdefender.Net.Contracts.Responses;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Results
{
    public class PackageInstallationResult
    {
        [JsonProperty("packageName")]
        public string PackageName { get; set; }
        [JsonProperty("companyName")]
        public string CompanyName { get; set; }
        [JsonProperty("companyId")]
        public string CompanyId { get; set; }
        [JsonProperty("installLinkWindows")]
        public string InstallLinkWindows { get; set; }
        [JsonProperty("installLinkMac")]
        public string InstallLinkMac { get; set; }
        [JsonProperty("installLinkMacArm")]
        public string InstallLinkMacArm { get; set; }
        [JsonProperty("installLinkLinux")]
        public string InstallLinkLinux { get; set; }
        [JsonProperty("fullKitWindowsX32")]
        public string FullKitWindowsX32 { get; set; }
        [JsonProperty("fullKitWindowsX64")]
        public string FullKitWindowsX64 { get; set; }
        [JsonProperty("fullKitWindowsArm64")]
        public string FullKitWindowsArm64 { get; set; }
        [JsonProperty("fullKitLinuxX32")]
        public string FullKitLinuxX32 { get; set; }
        [JsonProperty("fullKitLinuxX64")]
        public string FullKitLinuxX64 { get; set; }
        [JsonProperty("fullKitLinuxArm64")]
        public string FullKitLinuxArm64 { get; set; }
        [JsonProperty("fullKitMac")]
        public string FullKitMac { get; set; }
        [JsonProperty("fullKitMacArm64")]
        public string FullKitMacArm64 { get; set; }
    }
    public class BitdefenderInstallationResponse:BitdefenderResponse<List<PackageInstallationResult>>
    {

    }
}
