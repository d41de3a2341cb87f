/*
 * Holds nine firewall flags: an active, a notification and a block-incoming flag for each of the
 * private, public and domain profiles. It copies them between this object and
 * AssetManagementDalrotiaConfigurationDTO. The DTO constructor copies flags in, and
 * FillDalrotiaConfigurationDto copies them out onto an existing DTO. The parameterless constructor
 * serves object initializers such as those in DalrotiaFirewallExtensions.
 */
using TaldaLia.Bradefen.WebServices.Entities.Dalrotia;

namespace DocuBoard.Inventory.Common.Dalrotia.Extensions
{
    public class DalrotiaFirewallSettings
    {
        /// <summary>
        /// A null configuration throws NullReferenceException on the first read.
        /// </summary>
        public DalrotiaFirewallSettings(AssetManagementDalrotiaConfigurationDTO configuration)
        {
            PrivateFirewallActive = configuration.PrivateFirewallActive;
            PrivateFirewallNotification = configuration.PrivateFirewallNotification;
            PrivateFirewallBlockIncomingConnections = configuration.PrivateFirewallBlockIncomingConnections;

            PublicFirewallActive = configuration.PublicFirewallActive;
            PublicFirewallNotification = configuration.PublicFirewallNotification;
            PublicFirewallBlockIncomingConnections = configuration.PublicFirewallBlockIncomingConnections;

            DomainFirewallActive = configuration.DomainFirewallActive;
            DomainFirewallNotification = configuration.DomainFirewallNotification;
            DomainFirewallBlockIncomingConnections = configuration.DomainFirewallBlockIncomingConnections;
        }

        /// <summary>
        /// Overwrites the nine firewall fields on the given DTO and leaves its other fields as they
        /// were. A DTO filled here and passed back to the first constructor yields the same nine
        /// flags.
        /// </summary>
        public void FillDalrotiaConfigurationDto(AssetManagementDalrotiaConfigurationDTO configuration)
        {
            configuration.PrivateFirewallActive = PrivateFirewallActive;
            configuration.PrivateFirewallNotification = PrivateFirewallNotification;
            configuration.PrivateFirewallBlockIncomingConnections = PrivateFirewallBlockIncomingConnections;

            configuration.PublicFirewallActive = PublicFirewallActive;
            configuration.PublicFirewallNotification = PublicFirewallNotification;
            configuration.PublicFirewallBlockIncomingConnections = PublicFirewallBlockIncomingConnections;

            configuration.DomainFirewallActive = DomainFirewallActive;
            configuration.DomainFirewallNotification = DomainFirewallNotification;
            configuration.DomainFirewallBlockIncomingConnections = DomainFirewallBlockIncomingConnections;
        }

        /// <summary>
        /// Leaves all nine flags false. DalrotiaIniStringToDalrotiaFirewallSettings sets every one
        /// of them explicitly in its initializers.
        /// </summary>
        public DalrotiaFirewallSettings()
        {
        }

        public bool PrivateFirewallActive { get; set; }
        public bool PrivateFirewallNotification { get; set; }
        public bool PrivateFirewallBlockIncomingConnections { get; set; }

        public bool PublicFirewallActive { get; set; }
        public bool PublicFirewallNotification { get; set; }
        public bool PublicFirewallBlockIncomingConnections { get; set; }

        public bool DomainFirewallActive { get; set; }
        public bool DomainFirewallNotification { get; set; }
        public bool DomainFirewallBlockIncomingConnections { get; set; }


    }
}
