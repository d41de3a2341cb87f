/*
 * Supplies a navigation tree entry with a fixed localized caption and icon, whose content is a
 * network map wrapper built from the injected connector and dialog manager plus the I3D of the
 * nearest customer ancestor.
 */
using System.Windows;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Controls.NetworkMap.Interfaces;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.WebServices.Core;
using DevExpress.Internal;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Services;
using DocuBoard.WPF.Views.DataExplorer.NetworkMap;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.SNMP.NetworkMap;

/// <summary>
/// Network map entry for the enclosing customer.
/// </summary>
public class NetworkMapTreeItemViewModel : TreeItemViewModel
{
    /// <summary>
    /// Held unchanged and handed to each wrapper that ContentViewModel creates, so every wrapper
    /// for this entry shares the same connector and dialog manager.
    /// </summary>
    private readonly INetworkMapConnector _connector;
    private readonly INetworkMapDialogManager _dialogManager;

    /// <summary>
    /// Neither service is checked for null here; they are only stored until ContentViewModel is
    /// read.
    /// </summary>
    public NetworkMapTreeItemViewModel(IEventAggregator eventAggregator, INetworkMapConnector connector, INetworkMapDialogManager manager) : base(eventAggregator)
    {
        Image = new BitmapImage(ResourceLinks.Netzwerkplaene);
        _connector = connector;
        _dialogManager = manager;
    }

    /// <summary>
    /// The caption is the same for every customer; only the content depends on the ancestor.
    /// </summary>
    public override string DisplayText => LocalizedStrings.NetworkMapTreeItemViewModel_Netzwerkplan;

    /// <summary>
    /// Builds a new wrapper on every read, and needs a customer ancestor or it throws.
    /// </summary>
    public override object ContentViewModel => new NetworkMapWrapperViewModel(_connector, _dialogManager, GetParent<CustomerTreeItemViewModel>().Customer.I3D);
}
