using TaldaLia.Bradefen.WebServices.Entities.ExternalHelpdesk;
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.Settings.ZenvirixAgent
{
    /// <summary>
    /// Represents the configuration settings for the External Helpdesk.
    /// </summary>
    public class ExternalHelpdeskConfiguration : PropertyChangedBase
    {
        /// <summary>
        /// Represents the configuration settings for an external helpdesk.
        /// </summary>
        public ExternalHelpdeskConfiguration(ExternalHelpdeskConfigurationDTO externalHelpdeskConfigurationDto,
                                            int customerI3D,
                                            int? customerSiteI3D)
        {
            // A null DTO yields I3D 0, ticket release enabled, and both helpdesk permissions
            // denied.
            I3D = externalHelpdeskConfigurationDto?.I3D ?? 0;
            CustomerI3D = customerI3D;
            CustomerSiteI3D = customerSiteI3D;
            // Unlike the agent interface model, there is no change callback here, so edits to
            // these values are never reported to the owner.
            TicketReleaseSystemEnabled = externalHelpdeskConfigurationDto?.TicketReleaseSystemEnabled ?? true;
            AllowHelpdeskCreation = externalHelpdeskConfigurationDto?.AllowHelpdeskCreation ?? false;
            AllowCloseHelpdesks = externalHelpdeskConfigurationDto?.AllowCloseHelpdesks ?? false;
        }

        /// <summary>
        /// Gets or sets the unique identifier (I3D) of the External Helpdesk Configuration.
        /// </summary>
        /// <remarks>
        /// The I3D property is used to assign and retrieve the I3D value for the External Helpdesk Configuration.
        /// </remarks>
        public int I3D { get; set; }

        /// <summary>
        /// Gets or sets the ID of the customer.
        /// </summary>
        public int CustomerI3D { get; set; }

        /// <summary>
        /// Gets or sets the customer site I3D value.
        /// </summary>
        public int? CustomerSiteI3D { get; set; }

        private bool _ticketReleaseSystemEnabled;

        /// <summary>
        /// Indicates whether the ticket release system is enabled or disabled.
        /// </summary>
        public bool TicketReleaseSystemEnabled
        {
            get => _ticketReleaseSystemEnabled;
            // This is the only property here that raises PropertyChanged; the two permission flags
            // below are plain auto-properties, so code changes to them do not update bindings.
            set => Set(ref _ticketReleaseSystemEnabled, value);
        }

        /// <summary>
        /// Gets or sets a value indicating whether helpdesk creation is allowed.
        /// </summary>
        public bool AllowHelpdeskCreation { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether closing helpdesks is allowed or not.
        /// </summary>
        public bool AllowCloseHelpdesks { get; set; }

        /// <summary>
        /// Returns the external helpdesk configuration as an instance of the ExternalHelpdeskConfigurationDTO class.
        /// </summary>
        /// <returns>
        /// An instance of the ExternalHelpdeskConfigurationDTO class representing the external helpdesk configuration.
        /// </returns>
        public ExternalHelpdeskConfigurationDTO GetExternalHelpdeskConfigurationDto()
        {
            // Returns a new DTO on each call, built from the current property values.
            return new ExternalHelpdeskConfigurationDTO()
            {
                I3D = I3D,
                CustomerI3D = CustomerI3D,
                CustomerSiteI3D = CustomerSiteI3D,
                TicketReleaseSystemEnabled = TicketReleaseSystemEnabled,
                AllowHelpdeskCreation = AllowHelpdeskCreation,
                AllowCloseHelpdesks = AllowCloseHelpdesks
            };
        }
    }
}
