using Bitdefender.Net.Contracts.Enums;
using Bitdefender.Net.Contracts.Models.Packages;
using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Results
{
    /// <summary>
    /// Details of an installation package. Null optional sections are left out when serialized.
    /// </summary>
    public class PackageDetailsResult
    {
        [JsonProperty("packageName")]
        public string PackageName { get; set; }

        /// <summary>
        /// The description of the package. 
        /// </summary>

        [JsonProperty("description", NullValueHandling = NullValueHandling.Ignore)]
        public string Description { get; set; }

        /// <summary>
        ///The actual language of the installation package. 
        /// </summary>
        [JsonProperty("language", NullValueHandling = NullValueHandling.Ignore)]
        public string Language { get; set; }

        /// <summary>
        /// The options for installing protection modules
        /// </summary>
        [JsonProperty("modules", NullValueHandling = NullValueHandling.Ignore)]
        public ModulesConfig Modules { get; set; }

        /// <summary>
        /// The options for installing the scan mode on endpoints 
        /// </summary>
        [JsonProperty("scanMode", NullValueHandling = NullValueHandling.Ignore)]
        public ScanModeConfig ScanMode { get; set; }

        /// <summary>
        /// The options for installing the package settings on endpoints
        /// </summary>
        [JsonProperty("settings", NullValueHandling = NullValueHandling.Ignore)]
        public PackageSettings Settings { get; set; }

        /// <summary>
        /// The available roles on endpoints
        /// </summary>
        [JsonProperty("roles", NullValueHandling = NullValueHandling.Ignore)]
        public RolesConfig Roles { get; set; }

        /// <summary>
        /// The deployment options for this package
        /// </summary>
        [JsonProperty("deploymentOptions", NullValueHandling = NullValueHandling.Ignore)]
        public DeploymentOptions DeploymentOptions { get; set; }

        /// <summary>
        /// The product type.
        /// </summary>
        [JsonProperty("productType", NullValueHandling = NullValueHandling.Ignore)]
        public AssignedProductType ProductType { get; set; }
    }
}
