/*
 * Lets the user group a customer's monitored assets into named processes, each process being a
 * column of a ProcessDataTable. On initialize it asks the process service for every process and
 * its items, turns the item DTOs into trees of ProcessDevice nodes, and adds them to the table.
 * Later edits to the table set a dirty flag, and deactivating the screen saves all processes when
 * that flag is set. Activation and deactivation publish events that show and hide the ribbon
 * category built in the constructor. That ribbon's commands switch edit mode and start the
 * new-process dialog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Processes;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Interfaces;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF;
using DocuBoard.WPF.Views.DataExplorer.ProcessTreeView.DataTable;
using DocuBoard.WPF.Abstractions.Ribbon;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Process;
using TaldaLia.Bradefen.WebServices.Entities;
using DocuBoard.WPF.Views.Shell;

namespace DocuBoard.WPF.Views.DataExplorer.ProcessTreeView;

public class ProcessTreeViewModel : Screen
{
    /// <summary>
    /// Navigation node that owns this screen. Its customer ancestor supplies CustomerI3D, and edit
    /// mode switches its AllowContentToChange.
    /// </summary>
    private readonly ProcessRootTreeItemViewModel _treeItem;
    private readonly IEventAggregator _eventAggregator;
    private readonly IWindowManager _windowManager;
    private readonly IAssetManagementProcessService _processService;

    private RibbonCategoryViewModel _category;
    private ProcessDataTable _table;
    private IObservableCollection<string> _escalatedProcessNames;
    /// <summary>
    /// Row whose process memberships are listed in EscalatedProcessNames; while it is null, column
    /// edits leave that list untouched.
    /// </summary>
    private DeviceDataRow _escalatedDevice;
    /// <summary>
    /// Dirty flag, read only in OnDeactivateAsync. AddDevices, CreateNewProcess and the
    /// ColumnChanged handler added after the first load set it; SaveProcesses clears it before
    /// sending anything.
    /// </summary>
    private bool _hasChanges;

    /// <summary>
    /// Read once in the constructor and never refreshed. It is used both to load the processes and
    /// as the customer of every DTO sent on save.
    /// </summary>
    public int CustomerI3D { get; private set; }

    /// <summary>
    /// Forwards to the base Set, and CallerMemberName supplies the property name, so the
    /// named-argument calls below raise change notification for their own property.
    /// </summary>
    private bool Set<T>(ref T backingField, T value, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null) => base.Set(ref backingField, value, propertyName);

    public ProcessDataTable Table
    {
        get => _table;
        set => Set
        (
            backingField: ref _table, 
            value: value
        );
    }

    /// <summary>
    /// UpdateEscalatedProcessNames replaces this collection as a whole instead of editing it in
    /// place, so bindings see a new instance each time.
    /// </summary>
    public IObservableCollection<string> EscalatedProcessNames
    {
        get => _escalatedProcessNames;
        set
        {
            Set
            (
                backingField: ref _escalatedProcessNames,
                value: value
            );
        }
    }

    public DeviceDataRow EscalatedDevice
    {
        get => _escalatedDevice;
        set
        {
            Set
            (
                backingField: ref _escalatedDevice,
                value: value
            );
            // Recomputes the names right after the row changes, so the list never shows the
            // memberships of the previous row.
            UpdateEscalatedProcessNames();
        }
    }

    /// <summary>
    /// Both commands are created and assigned inside CreateRibbon; the edit-mode methods only flip
    /// their IsEnabled.
    /// </summary>
    public RibbonCommandViewModel EnterEditModeCommand { get; set; }
    public RibbonCommandViewModel LeaveEditModeCommand { get; set; }

    public ProcessTreeViewModel(ProcessRootTreeItemViewModel treeItem, IEventAggregator eventAggregator, IWindowManager windowManager, IAssetManagementProcessService processService)
    {
        _treeItem = treeItem;
        _eventAggregator = eventAggregator;
        _windowManager = windowManager;
        _processService = processService;
        // The customer id comes from the nearest CustomerTreeItemViewModel above this tree item.
        CustomerI3D = _treeItem.GetParent<CustomerTreeItemViewModel>().Customer.I3D;

        EscalatedProcessNames = new BindableCollection<string>();
        Table = new ProcessDataTable();
        // Registered before any data is loaded, so it also runs while LoadProcesses fills the
        // table. It keeps the escalated row's process names in step with every column value
        // change.
        Table.ColumnChanged += (s, e) =>
        {
            UpdateEscalatedProcessNames();
        };

        // CreateRibbon must run before LeaveEditMode, because it assigns the two command
        // properties that LeaveEditMode dereferences. The screen therefore starts in view mode,
        // with only the Edit command enabled.
        CreateRibbon();
        LeaveEditMode();
    }

    /// <summary>
    /// Locks the tree item's content while editing, so only the View command stays enabled until
    /// LeaveEditMode undoes all three settings.
    /// </summary>
    public void EnterEditMode()
    {
        _treeItem.AllowContentToChange = false;
        EnterEditModeCommand.IsEnabled = false;
        LeaveEditModeCommand.IsEnabled = true;
    }

    public void LeaveEditMode()
    {
        _treeItem.AllowContentToChange = true;
        EnterEditModeCommand.IsEnabled = true;
        LeaveEditModeCommand.IsEnabled = false;
    }
    
    /// <summary>
    /// Nodes are built with the same parent rules as loading, and each one goes to Table.AddDevice.
    /// Nothing is sent to the service here; the dirty flag defers saving until the screen is
    /// deactivated.
    /// </summary>
    public void AddDevices(AssetManagementProcessItemsDTO items)
    {
        var processDevices = CreateProcessDevices(items);
        foreach (var processDevice in processDevices)
        {
            Table.AddDevice(processDevice);
        }
        _hasChanges = true;
    }

    /// <summary>
    /// The dialog result is nullable, so a dialog closed without a result counts as cancel. The new
    /// process has no I3D and is only marked dirty; the first SaveProcesses stores it and copies
    /// back the id the service returns.
    /// </summary>
    public async Task CreateNewProcess()
    {
        var viewModel = IoC.Get<EditProcessViewModel>();
        var success = await _windowManager.ShowDialogAsync(viewModel);
        if (success ?? false)
        {
            Table.AddProcess(new Process
            {
                Devices = new List<ProcessDevice>(),
                Name = viewModel.Name
            });
            _hasChanges = true;
            NotifyOfPropertyChange(() => Table);
        }
    }

    /// <summary>
    /// A confirmed rename is written to the service together with all other processes. The table is
    /// then rebuilt from the server, so any unsaved column edits are either saved or replaced by
    /// server data.
    /// </summary>
    public async Task EditProcess(Process process)
    {
        var viewModel = IoC.Get<EditProcessViewModel>();
        viewModel.Name = process.Name;
        
        var success = await _windowManager.ShowDialogAsync(viewModel);
        if (success ?? false)
        {
            process.Name = viewModel.Name;
            await SaveProcesses();
            await LoadProcesses();
            NotifyOfPropertyChange(() => Table);
        }
    }

    /// <summary>
    /// Deletes on the server first, then removes the table column whose name equals the process
    /// name. The dirty flag is not set, because the deletion is already persisted.
    /// </summary>
    public async Task DeleteProcess(Process process)
    {
        await _processService.DeleteAssetManagementProcessAsync(new AssetManagementProcessDTO{ I3D = process.I3D});
        Table.Columns.Remove(process.Name);
        NotifyOfPropertyChange(() => Table);
    }

    public Process GetProcessByColumnName(string columnName) => Table.GetProcessByColumnName(columnName);
    
    /// <summary>
    /// The dirty handler is attached only after the first load has completed. Values written while
    /// the table is first filled therefore do not count as user changes.
    /// </summary>
    protected override async Task OnInitializeAsync(CancellationToken token)
    {
        await LoadProcesses();
        Table.ColumnChanged += (s, e) =>
        {
            _hasChanges = true;
        };
    }

    protected override async Task OnActivateAsync(CancellationToken token)
    {
        await _eventAggregator.PublishOnUIThreadAsync(new ShowRibbonCategoryEvent(_category), token);
    }

    /// <summary>
    /// Pending changes are saved before the ribbon category is hidden. The cancellation token is
    /// passed only to the publish call, not to the save.
    /// </summary>
    protected override async Task OnDeactivateAsync(bool close, CancellationToken token)
    {
        if (_hasChanges)
        {
            await SaveProcesses();
        }
        await _eventAggregator.PublishOnUIThreadAsync(new HideRibbonCategoryEvent(_category), token);
    }

    /// <summary>
    /// Makes one service call for the process list, then one per process for its items; three
    /// processes mean four calls.
    /// </summary>
    private async Task LoadProcesses()
    {
        // Runs on the calling thread before the first await, so the old columns are gone before
        // any new ones arrive.
        Table.Reset();
        // ConfigureAwait(false) lets the following code resume off the UI thread. Each table
        // change below is therefore marshalled with Execute.OnUIThread.
        var er = await _processService.GetAssetManagementProcessesAsync(CustomerI3D).ConfigureAwait(false)
                 ?? new List<AssetManagementProcessDTO>();

        foreach (var process in er.Data)
        {
            var items = await _processService.GetAssetManagementProcessItems(process.I3D).ConfigureAwait(false);
            Execute.OnUIThread(() =>
            {
                Table.AddProcess(new Process
                {
                    I3D = process.I3D,
                    Name = process.Name,
                    Devices = CreateProcessDevices(items.Data)
                });
            });
        }
        // Raised once after all processes are added, so the view rebinds to the filled table a
        // single time.
        NotifyOfPropertyChange(() => Table);
    }

    /// <summary>
    /// Saves processes one at a time in table order and waits for each call before sending the
    /// next.
    /// </summary>
    private async Task SaveProcesses()
    {
        _hasChanges = false;
        var processes = Table.GetProcesses().ToList();
        foreach (var process in processes)
        {
            // Only ObjectI3D and ObjectKind of each flattened node go to the service. Names,
            // images and the parent/child shape are rebuilt on the next load from the item DTOs.
            var dto = new AssetManagementProcessDTO
            {
                I3D = process.I3D,
                Customer = new CustomerPreviewDTO
                {
                    I3D = CustomerI3D
                },
                Name = process.Name,
                Assets = process.GetFlatDevicesList().Select(f => { return new AssetManagementProcessToAssetDTO { ObjectI3D = f.ObjectI3D, ObjectKind = f.ObjectKind }; }).ToArray()
            };
            var saved = await _processService.SaveAssetManagementProcessAsync(dto);
            // A new process takes the I3D the service gave it, so the next save updates it instead
            // of creating it again.
            process.I3D = saved.Data?.I3D ?? process.I3D;
        }
    }

    /// <summary>
    /// A device is identified by its ObjectI3D and ObjectKind together, so the same I3D under two
    /// kinds counts as two different rows.
    /// </summary>
    private void UpdateEscalatedProcessNames()
    {
        if (EscalatedDevice == null)
        {
            return;
        }
        var names = Table.GetProcessNamesForRow(EscalatedDevice.ObjectI3D, EscalatedDevice.ObjectKind);
        EscalatedProcessNames = new BindableCollection<string>(names);
    }
    
    /// <summary>
    /// Builds one category holding one page, which has a mode group (Edit, View) and an edit group
    /// (New process). The category and the page use the same localized label. The result is kept in
    /// _category for the show and hide events.
    /// </summary>
    private void CreateRibbon()
    {
        var category = new RibbonCategoryViewModel
        {
            Name = LocalizedStrings.ProcessTreeViewModel_CreateRibbon_Prozesse
        };
            
        var page = new RibbonPageViewModel
        {
            Name = LocalizedStrings.ProcessTreeViewModel_CreateRibbon_Prozesse
        };
            
        var modeGroup = new RibbonGroupViewModel
        {
            Name = LocalizedStrings.DiagramViewModel_OnInitialize_Modus
        };
        // The assignment inside Add stores the command in its property and adds it to the group in
        // one expression; the edit-mode methods rely on that property.
        modeGroup.Commands.Add(EnterEditModeCommand = new RibbonCommandViewModel(_ => EnterEditMode())
        {
            Name = LocalizedStrings.Bearbeiten,
            LargeImage = ResourceLinks.Images.EditImage,
        });
        modeGroup.Commands.Add(LeaveEditModeCommand = new RibbonCommandViewModel(_ => LeaveEditMode())
        {
            Name = LocalizedStrings.Betrachten,
            LargeImage = ResourceLinks.Images.ViewImage,
        });
        page.Groups.Add(modeGroup);

        var editGroup = new RibbonGroupViewModel
        {
            Name = LocalizedStrings.Editieren
        };
        // The handler awaits CreateNewProcess, so the dialog and the table update happen inside
        // the command's delegate.
        editGroup.Commands.Add(new RibbonCommandViewModel(async _ =>
        {
            await CreateNewProcess();
        })
        {
            Name = LocalizedStrings.ProcessTreeViewModel_CreateRibbon_NeuerProzess,
            LargeImage = ResourceLinks.Images.EditImage,
        });
        page.Groups.Add(editGroup);
        
        category.Pages.Add(page);
            
        _category = category;
    }
    
    /// <summary>
    /// Order matters in this method. Parents are added before the items that attach to them:
    /// Windows devices before applications and services, EvteTo hosts before machines, SQL servers
    /// before instances, and instances before databases. An item whose parent is not found is
    /// dropped silently, so moving a loop above its parent's loop would drop all of that loop's
    /// items.
    /// </summary>
    private List<ProcessDevice> CreateProcessDevices(AssetManagementProcessItemsDTO items)
    {
        var processDevices = new List<ProcessDevice>();
        // A null item list is read as empty and null entries are skipped. The same rule holds in
        // every loop below.
        foreach (var device in items.Devices ?? new List<AssetManagementDeviceDTO>())
        {
            if (device == null)
            {
                continue;
            }
            var node = CreateProcessDevice(device);
            processDevices.Add(node);
        }
        foreach (var application in items.Applications ?? new List<AssetManagementApplicationDTO>())
        {
            if (application == null)
            {
                continue;
            }
            // The parent must match both the id and the Windows kind, and only top-level nodes are
            // searched. An application whose DeviceI3D belongs to, say, an SQL server node is
            // dropped. If two Windows nodes share an id, FirstOrDefault gives every child to the
            // first.
            var device = processDevices.FirstOrDefault(f => f.ObjectI3D == application.DeviceI3D && f.ObjectKind == BradefenObjectKindNumeric.Windows);
            if (device == null)
            {
                continue;
            }
            
            var node = CreateProcessDevice(application);
            device.Children.Add(node);
        }
        
        foreach (var service in items.Services ?? new List<AssetManagementServiceDTO>())
        {
            if (service == null)
            {
                continue;
            }
            var device = processDevices.FirstOrDefault(f => f.ObjectI3D == service.DeviceI3D && f.ObjectKind == BradefenObjectKindNumeric.Windows);
            if (device == null)
            {
                continue;
            }
            
            var node = CreateProcessDevice(service);
            device.Children.Add(node);
        }
        // DHCP servers have no parent and become top-level nodes, appended after the Windows
        // devices.
        foreach (var dhcpServer in items.DHCPServer ?? new List<AssetManagementDHCPServerConfigurationDTO>())
        {
            if (dhcpServer == null)
            {
                continue;
            }
            var node = CreateProcessDevice(dhcpServer);
            processDevices.Add(node);
        }
        foreach (var evteToHost in items.EvteToHost ?? new List<AssetManagementVMHostDTO>())
        {
            if (evteToHost == null)
            {
                continue;
            }
            var node = CreateProcessDevice(evteToHost);
            processDevices.Add(node);
        }
        foreach (var evteToMachine in items.EvteToMachine ?? new List<AssetManagementVMMachineDTO>())
        {
            if (evteToMachine == null)
            {
                continue;
            }
            // EvteTo machines attach only to a EvteToHost node, never to a Hyper-V entry.
            var device = processDevices.FirstOrDefault(f => f.ObjectI3D == evteToMachine.VirtualMachineHostI3D && f.ObjectKind == BradefenObjectKindNumeric.EvteToHost);
            if (device == null)
            {
                continue;
            }
            
            var node = CreateProcessDevice(evteToMachine);
            device.Children.Add(node);
        }
        foreach (var sqlServer in items.SQLServer ?? new List<AssetManagementSQLServerDTO>())
        {
            if (sqlServer == null)
            {
                continue;
            }
            var node = CreateProcessDevice(sqlServer);
            processDevices.Add(node);
        }
        foreach (var instance in items.SQLInstances ?? new List<AssetManagementSQLInstanceDTO>())
        {
            if (instance == null)
            {
                continue;
            }
            // Instances attach only to top-level SQL server nodes added by the loop just above.
            var device = processDevices.FirstOrDefault(f => f.ObjectI3D == instance.SQLServerI3D && f.ObjectKind == BradefenObjectKindNumeric.SQLServer);
            if (device == null)
            {
                continue;
            }
            
            var node = CreateProcessDevice(instance);
            device.Children.Add(node);
        }
        foreach (var database in items.SQLDatabases ?? new List<AssetManagementSQLDatabaseDTO>())
        {
            if (database == null)
            {
                continue;
            }
            // Searches exactly one level below the top, which is where the previous loop put
            // instances. Example: SQL server node 5 holds instance 9 in its Children, so a
            // database with SQLInstanceI3D 9 is found and attached under it. A database whose
            // instance was dropped is dropped too.
            var device = processDevices.SelectMany(f => f.Children).FirstOrDefault(f => f.ObjectI3D == database.SQLInstanceI3D && f.ObjectKind == BradefenObjectKindNumeric.SQLInstance);
            if (device == null)
            {
                continue;
            }
            
            var node = CreateProcessDevice(database);
            device.Children.Add(node);
        }
        // The remaining kinds are all top-level roots, appended in loop order. The returned list
        // keeps that order, which is the order AddDevices passes them to the table.
        foreach (var snmpDevice in items.SNMPDevices ?? new List<AssetManagementSNMPDetailDTO>())
        {
            if (snmpDevice == null)
            {
                continue;
            }
            var node = CreateProcessDevice(snmpDevice);
            processDevices.Add(node);
        }
        foreach (var exServer in items.ExchangeServer ?? new List<AssetManagementExServerDTO>())
        {
            if (exServer == null)
            {
                continue;
            }
            var node = CreateProcessDevice(exServer);
            processDevices.Add(node);
        }
        foreach (var iisServer in items.IISServer ?? new List<AssetManagementIISServerDTO>())
        {
            if (iisServer == null)
            {
                continue;
            }
            var node = CreateProcessDevice(iisServer);
            processDevices.Add(node);
        }
        foreach (var dnsServer in items.DNSServer ?? new List<AssetManagementDNSServerDTO>())
        {
            if (dnsServer == null)
            {
                continue;
            }
            var node = CreateProcessDevice(dnsServer);
            processDevices.Add(node);
        }
        // Hyper-V servers get their own kind, HyperVServer, so the EvteTo machine lookup above
        // never matches them even when the ids are equal.
        foreach (var hyperV in items.HyperVServer ?? new List<AssetManagementHVSystemServiceDTO>())
        {
            if (hyperV == null)
            {
                continue;
            }
            var node = CreateProcessDevice(hyperV);
            processDevices.Add(node);
        }
        return processDevices;
    }
    
    /// <summary>
    /// The overload is chosen at compile time from the DTO type. Each overload fixes the ObjectKind
    /// that the parent lookups and the save DTOs depend on. Every call creates a new BitmapImage
    /// from the resource link.
    /// </summary>
    private ProcessDevice CreateProcessDevice(AssetManagementSNMPDetailDTO snmpDevice)
    {
        return new ProcessDevice
        {
            Name = snmpDevice.DeviceName,
            Image = new BitmapImage(ResourceLinks.SNMP),
            ObjectI3D = snmpDevice.I3D,
            ObjectKind = BradefenObjectKindNumeric.SNMPDevice
        };
    }
    
    /// <summary>
    /// Databases, instances and SQL servers share one image. Only ObjectKind tells them apart, and
    /// the database and instance lookups match on it.
    /// </summary>
    private ProcessDevice CreateProcessDevice(AssetManagementSQLDatabaseDTO database)
    {
        return new ProcessDevice
        {
            Name = database.DatabaseName,
            Image = new BitmapImage(ResourceLinks.SQL_Server),
            ObjectI3D = database.I3D,
            ObjectKind = BradefenObjectKindNumeric.SQLDatabase
        };
    }
    
    private ProcessDevice CreateProcessDevice(AssetManagementSQLInstanceDTO instance)
    {
        return new ProcessDevice
        {
            Name = instance.InstanceName,
            Image = new BitmapImage(ResourceLinks.SQL_Server),
            ObjectI3D = instance.I3D,
            ObjectKind = BradefenObjectKindNumeric.SQLInstance
        };
    }
    
    private ProcessDevice CreateProcessDevice(AssetManagementSQLServerDTO sqlServer)
    {
        return new ProcessDevice
        {
            Name = sqlServer.DeviceName,
            Image = new BitmapImage(ResourceLinks.SQL_Server),
            ObjectI3D = sqlServer.I3D,
            ObjectKind = BradefenObjectKindNumeric.SQLServer
        };
    }
    
    /// <summary>
    /// Carries the EvteToMachine kind. The node is placed under its host by CreateProcessDevices,
    /// not here.
    /// </summary>
    private ProcessDevice CreateProcessDevice(AssetManagementVMMachineDTO evteToMachine)
    {
        return new ProcessDevice
        {
            Name = evteToMachine.VMName,
            Image = new BitmapImage(ResourceLinks.EvteToClient),
            ObjectI3D = evteToMachine.I3D,
            ObjectKind = BradefenObjectKindNumeric.EvteToMachine
        };
    }
    
    private ProcessDevice CreateProcessDevice(AssetManagementVMHostDTO evteToHost)
    {
        return new ProcessDevice
        {
            Name = evteToHost.HostName,
            Image = new BitmapImage(ResourceLinks.EvteToServer),
            ObjectI3D = evteToHost.I3D,
            ObjectKind = BradefenObjectKindNumeric.EvteToHost
        };
    }
    
    private ProcessDevice CreateProcessDevice(AssetManagementDHCPServerConfigurationDTO dhcpServer)
    {
        return new ProcessDevice
        {
            Name = dhcpServer.ServerName,
            Image = new BitmapImage(ResourceLinks.DHCP_Server),
            ObjectI3D = dhcpServer.I3D,
            ObjectKind = BradefenObjectKindNumeric.DHCPServer
        };
    }
    
    /// <summary>
    /// Services take the ServiceMonitoring kind and are shown by their Caption.
    /// </summary>
    private ProcessDevice CreateProcessDevice(AssetManagementServiceDTO service)
    {
        return new ProcessDevice
        {
            Name = service.Caption,
            Image = new BitmapImage(ResourceLinks.Dienste),
            ObjectI3D = service.I3D,
            ObjectKind = BradefenObjectKindNumeric.ServiceMonitoring
        };
    }
    
    /// <summary>
    /// Applications are stored with the SoftwareEnvironment kind and named by DisplayName.
    /// </summary>
    private ProcessDevice CreateProcessDevice(AssetManagementApplicationDTO application)
    {
        return new ProcessDevice
        {
            Image = new BitmapImage(ResourceLinks.Anwendungen),
            Name = application.DisplayName,
            ObjectI3D = application.I3D,
            ObjectKind = BradefenObjectKindNumeric.SoftwareEnvironment
        };
    }
    
    /// <summary>
    /// Builds the only node kind that applications and services can attach to.
    /// </summary>
    private ProcessDevice CreateProcessDevice(AssetManagementDeviceDTO device)
    {
        return new ProcessDevice
        {
            Image = new BitmapImage(ResourceLinks.Windows),
            Name = device.ShortName ?? device.LongName,
            ObjectI3D = device.I3D,
            ObjectKind = BradefenObjectKindNumeric.Windows
        };
    }
    
    private ProcessDevice CreateProcessDevice(AssetManagementExServerDTO exServer)
    {
        return new ProcessDevice
        {
            Name = exServer.Name,
            Image = new BitmapImage(ResourceLinks.Exchange_Server),
            ObjectI3D = exServer.I3D,
            ObjectKind = BradefenObjectKindNumeric.ExchangeServer
        };
    }
    
    private ProcessDevice CreateProcessDevice(AssetManagementIISServerDTO iisServer)
    {
        return new ProcessDevice
        {
            Name = iisServer.ServerName,
            Image = new BitmapImage(ResourceLinks.IIS),
            ObjectI3D = iisServer.I3D,
            ObjectKind = BradefenObjectKindNumeric.IISServer
        };
    }
    
    private ProcessDevice CreateProcessDevice(AssetManagementDNSServerDTO dnsServer)
    {
        return new ProcessDevice
        {
            Name = dnsServer.ServerName,
            Image = new BitmapImage(ResourceLinks.DNS),
            ObjectI3D = dnsServer.I3D,
            ObjectKind = BradefenObjectKindNumeric.DNSServer
        };
    }
    
    /// <summary>
    /// Hyper-V servers are always top-level nodes, shown by DeviceName.
    /// </summary>
    private ProcessDevice CreateProcessDevice(AssetManagementHVSystemServiceDTO hyperV)
    {
        return new ProcessDevice
        {
            Name = hyperV.DeviceName,
            Image = new BitmapImage(ResourceLinks.HyperV),
            ObjectI3D = hyperV.I3D,
            ObjectKind = BradefenObjectKindNumeric.HyperVServer
        };
    }
}
