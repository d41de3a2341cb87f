/*
 * Wraps one customer or customer site row for a grid. It holds the row's IDs and names, an
 * AgentInterfaceConfiguration built from its DTO, and an ExternalHelpdeskConfiguration built from
 * its DTO. HasChanged is set by a callback handed to AgentInterfaceConfiguration, and also by
 * Active switching on after construction. Active also drives ChangeIntervalVisibility. The
 * ShowRequestsAndSupport event from the agent configuration is copied into AllowHelpdeskCreation
 * on the helpdesk configuration.
 */
using System.Windows;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.ExternalHelpdesk;
using TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent;

namespace DocuBoard.WPF.Views.Settings.ZenvirixAgent;

/// <summary>
/// Model for the AgentInterfaceConfigurationViewModel. This class is used, because we need for
/// the DataGrid row selector the cutom generated CustomerID and CustomerID, because we want 
/// see this data, but also don't want to change the datamodel in the database.
/// </summary>
public class AgentInterfaceConfigurationModel : PropertyChangedBase
{
    private bool _active;

    /// <summary>
    /// Set last in the constructor, so the initial Active assignment does not count as a change.
    /// </summary>
    private readonly bool _modelCreated;

    public AgentInterfaceConfigurationModel(int id,
                                            int? parentId,
                                            int customerI3D,
                                            int? customerSiteI3D,
                                            string customerName,
                                            string customerSiteName,
                                            AgentInterfaceConfigurationDTO agentInterfaceConfiguration,
                                            ExternalHelpdeskConfigurationDTO externalHelpdeskConfigurationDto)
    {
        ID = id;
        ParentID = parentId;
        // With a site ID, the row shows the site name as CustomerName; for example customerSiteI3D
        // 5 yields customerSiteName, while null yields customerName.
        CustomerName = !customerSiteI3D.HasValue ? customerName : customerSiteName;
        CustomerSiteName = customerSiteName;
        CustomerI3D = customerI3D;
        CustomerSiteI3D = customerSiteI3D;
        AgentInterfaceConfiguration = new AgentInterfaceConfiguration(
            agentInterfaceConfiguration
            , CustomerI3D
            , CustomerSiteI3D
            , hasChanged => HasChanged = hasChanged);
        AgentInterfaceConfiguration.onShowRequestsAndSupportChanged += OnShowRequestsAndSupportChanged;

        // Visibility is set before Active because the Active setter returns early when the value
        // stays false, leaving visibility untouched in that case.
        ChangeIntervalVisibility = Visibility.Collapsed;
        // A configuration with I3D greater than zero counts as active; I3D 0 gives false.
        Active = AgentInterfaceConfiguration?.I3D > 0;
        ChangeIntervalVisibility = Active ? Visibility.Visible : Visibility.Collapsed;
        ExternalHelpdeskConfiguration = new ExternalHelpdeskConfiguration(externalHelpdeskConfigurationDto
                                                                        , CustomerI3D
                                                                        , CustomerSiteI3D);
        _modelCreated = true;
    }

    private Visibility _changeIntervalVisibility;

    public Visibility ChangeIntervalVisibility
    {
        get => _changeIntervalVisibility;
        set => Set(ref _changeIntervalVisibility, value);
    }

    private AgentInterfaceConfiguration _agentInterfaceConfiguration;

    public AgentInterfaceConfiguration AgentInterfaceConfiguration
    {
        get => _agentInterfaceConfiguration;
        set => Set(ref _agentInterfaceConfiguration, value);
    }

    public bool Active
    {
        get => _active;
        set
        {
            if (value == _active) return;
            // Only switching from off to on after construction marks the row changed; switching
            // off does not set HasChanged here.
            if (_modelCreated && !_active & value) HasChanged = true;

            _active = value;
            ChangeIntervalVisibility = value ? Visibility.Visible : Visibility.Collapsed;
            NotifyOfPropertyChange(nameof(Active));
        }
    }

    public bool HasChanged { get; set; }

    public int? CustomerSiteI3D { get; set; }
    public int CustomerI3D { get; set; }

    public string CustomerSiteName { get; set; }

    public string CustomerName { get; set; }

    public ExternalHelpdeskConfiguration ExternalHelpdeskConfiguration { get; set; }

    public int? ParentID { get; set; }
    public int ID { get; set; }

    private void OnShowRequestsAndSupportChanged(object sender, bool showRequestsAndSupportValue)
    {
        ExternalHelpdeskConfiguration.AllowHelpdeskCreation = showRequestsAndSupportValue;
    }
}
