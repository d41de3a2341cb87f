using System.Runtime.Serialization;

namespace DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain
{
    /// <summary>
    /// A device a package version is deployed to.
    /// </summary>
    [DataContract]
    public class DeploymentVersionDevice
    {
        public DeploymentVersionDevice(int i3D, string shortName, bool? isSystemCrawlerInstalled)
        {
            I3D = i3D;
            ShortName = shortName;
            IsSystemCrawlerInstalled = isSystemCrawlerInstalled;
        }

        [DataMember]
        public int I3D { get; }

        [DataMember]
        public string ShortName { get; }

        /// <summary>
        /// Whether the agent already runs on the device.
        /// </summary>
        [DataMember]
        public bool? IsSystemCrawlerInstalled { get; }
    }
}
