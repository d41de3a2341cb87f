/*
 * Represents one virtual machine in the navigation tree and pairs its machine record with the
 * first hardware record fetched from the VM server service. Initialize stores the machine and
 * awaits the hardware lookup. LoadData later builds the children: a comment node, a
 * custom-category node, a LUN node and one node per snapshot. Data exposes a single row wrapping
 * both records, and Columns names properties drawn from the two DTO types, some shown through
 * value converters.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomCategory;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomComment;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.HyperV;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.EvteTo.Converter;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Converter;
using Microsoft.VisualStudio.Threading;
using DocuBoard.Common.Extensions;
using Bradefen.Interfaces.CustomCategory;
using Bradefen.Interfaces;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.EvteTo
{
    /// <summary>
    /// Tree node for one EvteTo virtual machine. Initialize must run before DisplayText, Data or
    /// LoadData are used, because they read Machine without a null check.
    /// </summary>
    public class EvteToMachineTreeItemViewModel : TreeItemViewModel
    {
        #region Members

        /// <summary>
        /// Initialize uses this service for the hardware lookup and LoadData uses it for the
        /// snapshot list.
        /// </summary>
        private readonly IAssetManagementVmServerService _vmServerService;

        #endregion

        #region Constructor

        public EvteToMachineTreeItemViewModel(IEventAggregator eventAggregator,
            IAssetManagementVmServerService vmServerService) : base(eventAggregator)
        {
            _vmServerService = vmServerService;

            // The icon is fixed per instance and never changes after construction.
            Image = new BitmapImage(ResourceLinks.EvteToClient);
        }

        #endregion

        #region Properties

        public override string DisplayText => Machine.VMName;

        /// <summary>
        /// Only Initialize sets this, and it stays null until then.
        /// </summary>
        public AssetManagementVMMachineDTO Machine { get; private set; }

        /// <summary>
        /// Stays null when the hardware call reports an error or returns an empty list.
        /// </summary>
        public AssetManagementVMHardwareDTO Hardware { get; private set; }

        public override DisplayColumn[] Columns
        {
            get
            {
                // Each get builds a new array with new converter instances. The RAM column sets
                // StartByteUnit to MB, so its converter starts its unit scale at megabytes, while
                // the disk size column keeps the converter's default start unit.
                return new[]
                {
                    new DisplayColumn(LocalizedStrings.HyperVCheckOutputResultDetailsView_Maschine, nameof(AssetManagementVMMachineDTO.VMName)),
                    new DisplayColumn(LocalizedStrings.EvteToHostTreeItemViewModel_Hostet, nameof(AssetManagementVMHardwareDTO.VMHostName), width:210),
                    new DisplayColumn(LocalizedStrings.DatenbankTreeItemViewModel_Initialize_Status, nameof(AssetManagementVMMachineDTO.PowerState),
                        valueConverter: new VirtualMachinePowerStateToStringConverter()),
                    new DisplayColumn(LocalizedStrings.DataExplorer_Columns_Version, nameof(AssetManagementVMHardwareDTO.Version)),
                                        
                    new DisplayColumn(LocalizedStrings.DeviceTypeEvteToTreeItemViewModel_VerwendeterSpeicher, nameof(AssetManagementVMHardwareDTO.VmDiskTotalSizeNominal), 
                                                valueConverter:new LongToBytesStringConverter()),
                    new DisplayColumn(LocalizedStrings.EvteToHostTreeItemViewModel_KonfigurationsVersion, nameof(AssetManagementVMHardwareDTO.VMHardwareVersion)),

                    new DisplayColumn(LocalizedStrings.DeviceTypeEvteToTreeItemViewModel_AnzahlCPUKerne, nameof(AssetManagementVMHardwareDTO.CpuCores)),
                    new DisplayColumn(LocalizedStrings.HmViewModel_Arbeitsspeicher, nameof(AssetManagementVMHardwareDTO.Ram),
                        valueConverter: new LongToBytesStringConverter()
                        {
                            StartByteUnit = DocuBoard.Common.Converter.LongToBytesStringConverter.OnlyByteUnit.MB
                        }),
                };
            }
        }

        /// <summary>
        /// One anonymous row holds both records, and Hardware inside it may be null.
        /// </summary>
        public override IList<dynamic> Data =>
               new dynamic[] { new { Machine, Hardware } };

        #endregion

        #region InitializeAsync

        public override async Task LoadData()
        {
            // Assumes a CustomerTreeItemViewModel ancestor exists, and its customer I3D becomes
            // the owner key for both the comment node and the custom-field node.
            var parentCustomer = GetParent<CustomerTreeItemViewModel>();

            var commentRootModel = IoC.Get<CustomCommentRootTreeItemViewModel>();
            commentRootModel.Initialize(parentCustomer.Customer.I3D, Machine.I3D, BradefenObjectKindNumeric.AmMachineVm);
            Children.Add(commentRootModel);

            var customFieldsModel = IoC.Get<CustomCategoryColumnTreeItemViewModel>();
            customFieldsModel.Initialize(Machine.I3D, AssetManagementCustomCategoryObjectKind.AmmVmMachine, parentCustomer.Customer.I3D,
                LocalizedStrings.DeviceTypeEvteToTreeItemViewModel_EvteTo);
            Children.Add(customFieldsModel);

            // The snapshot fetch is awaited before the LUN node is created. Its Data may be null.
            var snapshots = (await _vmServerService.GetAllAssetManagementVmSnapshotByVmMachine(Machine.I3D)).Data;

            // LUN

            var lunModel = IoC.Get<EvteToLunTreeItemViewModel>();
            // Forget starts the LUN load without awaiting it, so the node is added at once and
            // fills in later. Any exception from that task is not observed here.
            lunModel.Initialize(Machine.I3D).Forget();
            Children.Add(lunModel);

            // Returning here still keeps the comment, custom-field and LUN nodes, and only the
            // snapshot nodes are skipped.
            if (snapshots == null) return;

            foreach (var item in snapshots)
            {
                // Each snapshot gets a fresh node from the container, and the nodes are added in
                // the order the service returned them.
                var model = IoC.Get<EvteToSnapshotTreeItemViewModel>();
                model.Initialize(item);

                Children.Add(model);
            }
        }

        #endregion

        #region
        public async Task Initialize(AssetManagementVMMachineDTO machine)
        {
            // Machine is assigned before the await, so DisplayText already works while the
            // hardware is still loading.
            Machine = machine;
            var hardware = await _vmServerService.GetAllAssetManagementVmHardwareByVmMachine(machine.I3D);

            // On error, Hardware keeps its previous value, which is null on the first call. On
            // success, an empty list gives null through FirstOrDefault, and any records beyond the
            // first are ignored.
            if (!hardware.IsError)
                Hardware = hardware.Data.FirstOrDefault();
        }
        #endregion
    }
}
