/*
 * Builds the documents node of a device in the navigation tree. It finds which device node it sits
 * under, fetches that device's directory from the directory service, and fills its children with
 * sub-directory and document nodes. Initialize must set the object kind and reference kind before
 * LoadData runs, because both are sent with the directory lookup. LoadData also adds an
 * add-document context-menu entry when the user has the needed right, and AddDocument uploads a
 * chosen file into the loaded Directory and appends the returned document as a child. Data and
 * Columns expose the document children as grid rows.
 */
using Caliburn.Micro;
using Bradefen.Data.Entities.Administration.FileManagement;
using Bradefen.Data.WebServices.Administration.FileManagement;
using Bradefen.Host.RestRequests;
using Bradefen.Interfaces;
using DocuBoard.Common.Extensions;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Converter;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomDevices;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomerDocuments;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.DHCP;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.DNS;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Exchange;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.HyperV;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.IIS;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Igel;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.SNMP;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.SQL;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.EvteTo;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices;
using Microsoft.Win32;
using Zenvirix.MVVM.Util.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.NavigationTree.DeviceDocuments;

public class DeviceDocumentRootTreeItemViewModel : TreeItemViewModel
{
    private readonly IBradefenDirectoryService _directoryService;
    private readonly IWindowManager _windowManager;
    private readonly IAuthenticationHandler _authenticationHandler;
    /// <summary>
    /// Set only by Initialize; sent as ObjectKind and ReferenceKind in the directory lookup.
    /// </summary>
    private BradefenObjectKindNumeric _objectKind;
    private DirectoryReferenceKind _referenceKind;
    /// <summary>
    /// Null until LoadData gets a directory from the service; AddDocument uses its I3D as the
    /// upload target.
    /// </summary>
    public DirectoryDTO? Directory { get; set; }

    public DeviceDocumentRootTreeItemViewModel(IEventAggregator eventAggregator, IBradefenDirectoryService directoryService, IWindowManager windowManager, IAuthenticationHandler authenticationHandler) : base(eventAggregator)
    {
        _directoryService = directoryService;
        _windowManager = windowManager;
        _authenticationHandler = authenticationHandler;
        Image = new BitmapImage(ResourceLinks.Documents);
    }

    public override string DisplayText => LocalizedStrings.DocumentDashboardView_Dokumente;

    public override IList<object> Data 
    {
        get
        {
            // Only document children become rows, so sub-directory nodes are left out; each row is
            // the DocumentDTO itself, matched to Columns by property name.
            return Children.OfType<DocumentTreeItemViewModel>().Select(f => f.Document).ToList<object>();
        }
    }

    /// <summary>
    /// Columns bind by DocumentDTO property name; the size column passes its long value through
    /// LongToBytesStringConverter.
    /// </summary>
    public override DisplayColumn[] Columns =>
    [
        new(LocalizedStrings.DeploymentRuleConfigurationView_Bezeichnung, nameof(DocumentDTO.Filename), null,false,null,null,null, 317),
        new(LocalizedStrings.DeploymentJobTemplateView_ErstelltAm, nameof(DocumentDTO.CreatedAt)),
        new(LocalizedStrings.DocumentDashboardView_Größe, nameof(DocumentDTO.Filesize),null, false,null,new LongToBytesStringConverter()),
        new(LocalizedStrings.SNMPOidSettingEntryView_Version, nameof(DocumentDTO.Version)),
    ];

    public DeviceDocumentRootTreeItemViewModel Initialize(BradefenObjectKindNumeric objectKind, DirectoryReferenceKind referenceKind)
    {
        _objectKind = objectKind;
        _referenceKind = referenceKind;
        // Returns this so resolving and setting up the node fit in one expression.
        return this;
    }

    /// <summary>
    /// Async void because it runs as a context menu action; exceptions from reading the file or
    /// uploading are not caught here. A failed upload is shown as an error.
    /// </summary>
    private async void AddDocument()
    {
        OpenFileDialog openFileDialog = new OpenFileDialog();
        openFileDialog.FileName = openFileDialog.FileName;
        if (openFileDialog.ShowDialog() == true)
        {
            // The whole file is read into memory and sent as one byte array; SafeFileName sends
            // only the file name, without its folder.
            var filebytes = File.ReadAllBytes(openFileDialog.FileName);
            var res = await _directoryService.AddDocumentToDirectory(new AddDocumentToDirectoryRequest
            {
                DirectoryID = Directory!.I3D,
                FileData = filebytes,
                Filename = openFileDialog.SafeFileName
            });
            // A null Data means the upload failed: the service message is shown and no node is
            // added.
            if (res.Data is null)
            {
                IoC.Get<IMessageManager>().ShowError(res.Message, LocalizedStrings.Error);
                return;
            }
            var documentVm = IoC.Get<DocumentTreeItemViewModel>();
            documentVm.Initialize(res.Data);
            // Adding to Children makes the new document appear in the tree and in Data without a
            // reload.
            Children.Add(documentVm);
        }
    }

    public override async Task LoadData ()
    {
        // This right check only decides whether the add-document menu entry appears; loading goes
        // on either way.
        var hasRight = await _authenticationHandler.HasRight(20400077);
        if (hasRight.IsSuccess)
        {
            ContextMenu.Add(new MenuItemViewModel(AddDocument,LocalizedStrings.DocumentDirectoryTreeItemViewModel_DocumentDirectoryTreeItemViewModel_DokumentHinzufügen, ResourceLinks.Images.Document));
        }
        var hasRightReadWindows = await _authenticationHandler.HasRight(20400076);
        // Without this second right nothing is loaded, and the node holds at most its menu entry.
        if (!hasRightReadWindows.IsSuccess)
        {
            return;
        }
        // The object id comes from the first of these ancestors that is not null, in the order of
        // the ?? chain below, with the custom device as the last fallback.
        var windows = this.GetParent<WindowsSystemTreeItemViewModel>();
        var esxGisy = this.GetParent<EvteToHostTreeItemViewModel>();
        var snmp = this.GetParent<SNMPTreeItemViewModel>();
        var sql = this.GetParent<SQLServerTreeItemViewModel>();
        var hyperV = this.GetParent<HyperVHostTreeItemViewModel>();
        var igel = this.GetParent<IgelSystemTreeItemViewModel>();
        var iis = this.GetParent<IISServerTreeItemViewModel>();
        var exchanger = this.GetParent<ExchangeServerTreeItemViewModel>();
        var dns = this.GetParent<DNServerTreeItemViewModel>();
        var dhcp = this.GetParent<DHCPServerTreeItemViewModel>();
        var customDevice = this.GetParent<CustomDeviceTreeItemViewModel>();
        var result = await _directoryService.GetDirectoryReference(new GetDirectoryReferenceRequest
        {
            ObjectI3D = windows?.Device.I3D ?? esxGisy?.VMHost.I3D ?? snmp?.Device.I3D ?? sql?.Server.I3D ?? hyperV?.Server.I3D ?? igel?.Device.I3D ?? iis?.IISServer.I3D ?? exchanger?.Server.I3D ?? dns?.Server.I3D ?? dhcp?.Server.I3D ?? 
                     customDevice.Inventory.I3D,
            ObjectKind = _objectKind,
            ReferenceKind = _referenceKind
        });
        // When the lookup returns no directory, Directory stays null and no children are added.
        Directory = result.Data;
        if (Directory is null)
        {
            return;
        }
        if(Directory.ChildrenDirectories != null)
        {
            // Sub-directories are added first, sorted by name, then the documents after them.
            foreach (var childDir in Directory.ChildrenDirectories.OrderBy(f => f.Name))
            {
                var directoryVm = IoC.Get<DocumentDirectoryTreeItemViewModel>();
                directoryVm.Initialize(childDir);
                Children.Add(directoryVm);
            }
        }
        var documents = await _directoryService.GetDocumentsFromDirectory(Directory.I3D);
        // Documents are listed with the highest I3D first.
        foreach (var document in documents.Data.OrderByDescending(f => f.I3D))
        {
            var documentVm = IoC.Get<DocumentTreeItemViewModel>();
            documentVm.Initialize(document);
            Children.Add(documentVm);
        }
    }
}
