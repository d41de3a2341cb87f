using System;
using TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent;
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.Settings.ZenvirixAgent
{
    /// <summary>
    /// Represents the model for configuring a Zenvirix Agent.
    /// Inherits from the PropertyChangedBase class and includes properties and methods for configuring various
    /// settings.
    /// </summary>
    public class AgentInterfaceConfiguration : PropertyChangedBase
    {
        /// <summary>
        /// Only ever invoked with true, and only after construction, when a setter receives a value
        /// different from the current one.
        /// </summary>
        private readonly Action<bool> _hasChanged;
        private bool _showSoftware;
        private bool _subItemTasks;
        private bool _subItemWindowsUpdates;
        private bool _subItemKiosk;
        private bool _showRequestsAndSupport;
        private bool _subItemSupport;
        private bool _showYourDevice;
        private bool _subItemHardware;
        private bool _subItemSoftware;
        private bool _showAgent;
        private bool _subItemInvoices;

        /// <summary>
        /// Event that is triggered when the "Show Requests and Support" setting is changed.
        /// </summary>
        public EventHandler<bool> onShowRequestsAndSupportChanged;
        private bool _showBirdSize;
        private bool _showTools;
        private bool _showRemoteMaintenance;
        private bool _showContact;
        private bool _disableWebRightValidation;
        private readonly bool _modelCreated;

        /// <summary>
        /// Represents the configuration settings for the Agent interface.
        /// </summary>
        /// <remarks>
        /// The Agent interface configuration is used to customize the behavior and appearance of the Agent interface.
        /// </remarks>
        public AgentInterfaceConfiguration(AgentInterfaceConfigurationDTO agentInterfaceConfiguration, int customerI3D,
                                          int? customerSiteI3D, Action<bool> hasChanged)
        {
            _hasChanged = hasChanged;

            I3D = agentInterfaceConfiguration?.I3D ?? 0;
            CustomerI3D = customerI3D;
            CustomerSiteI3D = customerSiteI3D;

            // A null DTO yields the defaults: every section and sub-item visible, web right
            // validation not disabled, and I3D 0.
            ShowAgent = agentInterfaceConfiguration?.ShowAgent ?? true;
            ShowYourDevice = agentInterfaceConfiguration?.ShowYourDevice ?? true;
            // Sub-items are assigned after their section. If a stored section is false, its
            // cascade clears them first, and the stored sub-item values then overwrite that.
            SubItemHardware = agentInterfaceConfiguration?.SubItemHardware ?? true;
            SubItemSoftware = agentInterfaceConfiguration?.SubItemSoftware ?? true;
            ShowBirdSize = agentInterfaceConfiguration?.ShowBirdSize ?? true;
            ShowTools = agentInterfaceConfiguration?.ShowTools ?? true;
            ShowSoftware = agentInterfaceConfiguration?.ShowSoftware ?? true;
            SubItemTasks = agentInterfaceConfiguration?.SubItemTasks ?? true;
            SubItemWindowsUpdates = agentInterfaceConfiguration?.SubItemWindowsUpdates ?? true;
            SubItemKiosk = agentInterfaceConfiguration?.SubItemKiosk ?? true;
            ShowRemoteMaintenance = agentInterfaceConfiguration?.ShowRemoteMaintenance ?? true;
            ShowRequestsAndSupport = agentInterfaceConfiguration?.ShowRequestsAndSupport ?? true;
            SubItemSupport = agentInterfaceConfiguration?.SubItemSupport ?? true;
            SubItemInvoices = agentInterfaceConfiguration?.SubItemInvoices ?? true;
            ShowContact = agentInterfaceConfiguration?.ShowContact ?? true;
            DisableWebRightValidation = agentInterfaceConfiguration?.DisableWebRightValidation ?? false;

            // Set last so the property assignments above do not report a change to _hasChanged;
            // moving it earlier would flag every freshly loaded configuration as modified.
            _modelCreated = true;
        }

        /// <summary>
        /// Gets or sets the unique identifier (I3D) of a <see cref="AgentInterfaceConfiguration"/> object.
        /// </summary>
        public int I3D { get; set; }

        /// <summary>
        /// Gets or sets the unique identifier of the customer.
        /// </summary>
        public int CustomerI3D { get; set; }

        /// <summary>
        /// Gets or sets the ID of the customer site.
        /// </summary>
        public int? CustomerSiteI3D { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to show the agent.
        /// </summary>
        public bool ShowAgent
        {
            get => _showAgent;
            set
            {
                ValidateNewValue(_showAgent, value);
                // Set raises PropertyChanged only when the value actually differs.
                Set(ref _showAgent, value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to show your device.
        /// </summary>
        public bool ShowYourDevice
        {
            get => _showYourDevice;
            set
            {
                // Called before the equality check. It returns early on equal values itself, so
                // the order does not matter for correctness.
                ValidateNewValue(_showYourDevice, value);

                if (value == _showYourDevice)
                {
                    return;
                }

                // Assigned before the cascade, so the sub-item setters already see the section as
                // hidden when they run.
                _showYourDevice = value;

                // Hiding the section clears both sub-items, and each reports its own change.
                // Showing it again leaves them off; they are not restored.
                if (!value)
                {
                    SubItemHardware = false;
                    SubItemSoftware = false;
                }

                // Raised after the cascade, so listeners see the sub-items already cleared when
                // the section change arrives.
                NotifyOfPropertyChange();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the sub-item hardware is enabled.
        /// </summary>
        public bool SubItemHardware
        {
            get => _subItemHardware;
            set
            {
                ValidateNewValue(_subItemHardware, value);
                Set(ref _subItemHardware, value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the sub-item software is enabled.
        /// </summary>
        public bool SubItemSoftware
        {
            get => _subItemSoftware;
            set
            {
                ValidateNewValue(_subItemSoftware, value);
                Set(ref _subItemSoftware, value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the bird size should be displayed.
        /// </summary>
        public bool ShowBirdSize
        {
            get => _showBirdSize;
            set
            {
                ValidateNewValue(_showBirdSize, value);
                Set(ref _showBirdSize, value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to show the tools.
        /// </summary>
        public bool ShowTools
        {
            get => _showTools;
            set
            {
                ValidateNewValue(_showTools, value);
                Set(ref _showTools, value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to show the software.
        /// </summary>
        /// <remarks>
        /// If the value is set to true, the software will be displayed. If the value is set to false, both the tasks,
        /// Windows updates and kiosk will be hidden.
        /// </remarks>
        public bool ShowSoftware
        {
            get => _showSoftware;
            set
            {
                ValidateNewValue(_showSoftware, value);

                if (value == _showSoftware)
                {
                    return;
                }

                _showSoftware = value;

                // Hiding the section clears tasks, Windows updates and kiosk. Re-enabling it does
                // not turn them back on.
                if (!value)
                {
                    SubItemTasks = false;
                    SubItemWindowsUpdates = false;
                    SubItemKiosk = false;
                }

                NotifyOfPropertyChange();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the sub-item tasks should be performed.
        /// </summary>
        public bool SubItemTasks
        {
            get => _subItemTasks;
            set
            {
                ValidateNewValue(_subItemTasks, value);
                Set(ref _subItemTasks, value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the subitem for Windows updates is enabled.
        /// </summary>
        public bool SubItemWindowsUpdates
        {
            get => _subItemWindowsUpdates;
            set
            {
                ValidateNewValue(_subItemWindowsUpdates, value);
                Set(ref _subItemWindowsUpdates, value);
            }
        }

        /// <summary>
        /// Represents a boolean property that determines whether the kiosk subitem is visible.
        /// </summary>
        /// <remarks>
        /// This property is used to control the visibility of the kiosk subitem.
        /// If the value is set to true, the kiosk subitem is displayed; otherwise, it is hidden.
        /// </remarks>
        /// <example>
        /// To set the visibility of the kiosk subitem:
        /// <code>
        /// // Make the kiosk subitem visible
        /// SubItemKiosk = true;
        /// </code>
        /// </example>
        public bool SubItemKiosk
        {
            get => _subItemKiosk;
            set
            {
                ValidateNewValue(_subItemKiosk, value);
                Set(ref _subItemKiosk, value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether remote maintenance should be shown.
        /// </summary>
        public bool ShowRemoteMaintenance
        {
            get => _showRemoteMaintenance;
            set
            {
                ValidateNewValue(_showRemoteMaintenance, value);
                // The field is written directly, so no PropertyChanged is raised. A bound view
                // only picks up a change made in code after a refresh.
                _showRemoteMaintenance = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to show requests and support.
        /// </summary>
        public bool ShowRequestsAndSupport
        {
            get => _showRequestsAndSupport;
            set
            {
                ValidateNewValue(_showRequestsAndSupport, value);

                if (value == _showRequestsAndSupport)
                {
                    return;
                }

                _showRequestsAndSupport = value;

                // Hiding the section clears support and invoices. Re-enabling it does not restore
                // them.
                if (!value)
                {
                    SubItemSupport = false;
                    SubItemInvoices = false;
                }

                // Raised only on an actual change and before PropertyChanged. During construction
                // no handler can be attached yet, so the initial value is never reported this way.
                onShowRequestsAndSupportChanged?.Invoke(this, value);
                NotifyOfPropertyChange();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to show the support subitem.
        /// </summary>
        public bool SubItemSupport
        {
            get => _subItemSupport;
            set
            {
                ValidateNewValue(_subItemSupport, value);
                Set(ref _subItemSupport, value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the sub-item invoices should be displayed.
        /// </summary>
        public bool SubItemInvoices
        {
            get => _subItemInvoices;
            set
            {
                ValidateNewValue(_subItemInvoices, value);
                Set(ref _subItemInvoices, value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to show the contact information.
        /// </summary>
        public bool ShowContact
        {
            get => _showContact;
            set
            {
                ValidateNewValue(_showContact, value);
                // Written without PropertyChanged, like ShowRemoteMaintenance.
                _showContact = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to allow web right validation to be disabled.
        /// </summary>
        public bool DisableWebRightValidation
        {
            get => _disableWebRightValidation;
            set
            {
                ValidateNewValue(_disableWebRightValidation, value);
                // Written without PropertyChanged. Unlike the display flags, it defaults to false
                // when no DTO is given.
                _disableWebRightValidation = value;
            }
        }

        /// <summary>
        /// Reports a pending change before the field is written. It returns early while the
        /// constructor is still running or when the value is unchanged. It never reports false, so
        /// clearing the flag is left to the owner.
        /// </summary>
        private void ValidateNewValue(bool oldValue, bool newValue)
        {
            // Compares against the old value, so this must be called before the backing field is
            // assigned.
            if (!_modelCreated || oldValue == newValue)
            {
                return;
            }

            _hasChanged?.Invoke(true);
        }

        /// <summary>
        /// Returns an AgentInterfaceConfigurationDTO object containing the agent interface configuration
        /// properties.
        /// </summary>
        /// <returns>An AgentInterfaceConfigurationDTO object containing the agent interface configuration
        /// properties.</returns>
        public AgentInterfaceConfigurationDTO GetAgentInterfaceConfigurationDto()
        {
            // Copies the current values as they stand, including sub-items cleared by a section
            // cascade. An I3D of 0 means the configuration came from a null DTO.
            return new AgentInterfaceConfigurationDTO
            {
                I3D = I3D,
                CustomerI3D = CustomerI3D,
                CustomerSiteI3D = CustomerSiteI3D,
                ShowAgent = ShowAgent,
                ShowYourDevice = ShowYourDevice,
                SubItemHardware = SubItemHardware,
                SubItemSoftware = SubItemSoftware,
                ShowBirdSize = ShowBirdSize,
                ShowTools = ShowTools,
                ShowSoftware = ShowSoftware,
                SubItemTasks = SubItemTasks,
                SubItemWindowsUpdates = SubItemWindowsUpdates,
                SubItemKiosk = SubItemKiosk,
                ShowRemoteMaintenance = ShowRemoteMaintenance,
                ShowRequestsAndSupport = ShowRequestsAndSupport,
                SubItemSupport = SubItemSupport,
                SubItemInvoices = SubItemInvoices,
                ShowContact = ShowContact,
                DisableWebRightValidation = DisableWebRightValidation
            };
        }
    }
}
