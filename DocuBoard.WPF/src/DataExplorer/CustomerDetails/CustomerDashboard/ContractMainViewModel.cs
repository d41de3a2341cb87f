/*
 * Lets the user edit a customer's asset-management contracts. Initialize stores the customer id
 * and fills ContractList from the dashboard service, and the new, save and delete commands act on
 * SelectedContract. Selecting a contract reloads the customer's active devices into Devices as
 * checkable rows, with a row pre-checked when the contract's Items already name that device.
 * Saving turns the checked rows back into the contract's Items, so Devices is the editable form of
 * Items. Initialize must run first, because NewContract and the device query both read the stored
 * customer id, which is 0 until then.
 */
using DevExpress.Mvvm;
using Bradefen.Data.WebServices.Monitoring.Contracts;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using System;
using Caliburn.Micro;
using System.Windows;
using System.Windows.Input;
using System.Collections.ObjectModel;
using TaldaLia.Bradefen.WebServices.Entities;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces;
using System.Collections.Generic;
using System.Linq;
using Bradefen.Data.WebServices.Monitoring.Helper;

namespace DocuBoard.WPF.Views.DataExplorer.CustomerDetails.CustomerDashboard
{
    /// <summary>
    /// Screen holding the contract list, the current contract and the device rows for that
    /// contract.
    /// </summary>
    public class ContractMainViewModel : Screen
    {
        private readonly IDashboardService _service;
        private readonly IAssetManagementServerService _assetService;
        private AssetManagementContractDTO _selectedContract;
        /// <summary>
        /// Rows for the selected contract; the whole collection is replaced on each load rather
        /// than edited in place.
        /// </summary>
        private ObservableCollection<ContractsSystemViewModel> _devices = new ObservableCollection<ContractsSystemViewModel>();

        public ICommand DeleteContractCommand { get; set; }
        public ICommand SaveContractCommand { get; set; }
        public ICommand NewContractCommand { get; set; }

        private ObservableCollection<AssetManagementContractDTO> _contractList = new ObservableCollection<AssetManagementContractDTO>();
        /// <summary>
        /// Set only by Initialize; stamped on new contracts and used as the filter for the device
        /// query.
        /// </summary>
        private int _customerI3D;

        /// <summary>
        /// The DevExpress DelegateCommands get no can-execute delegate, so they always report that
        /// they can run; each handler does its own null check on SelectedContract.
        /// </summary>
        public ContractMainViewModel(IDashboardService service,IAssetManagementServerService assetService)
        {
            _service = service;
            _assetService = assetService;
            DeleteContractCommand = new DelegateCommand(DeleteContract);
            SaveContractCommand = new DelegateCommand(SaveContract);
            NewContractCommand = new DelegateCommand(NewContract);
        }

        public ObservableCollection<ContractsSystemViewModel> Devices
        {
            get => _devices;
            set => Set(ref _devices, value);
        }

        public ObservableCollection<AssetManagementContractDTO> ContractList
        {
            get => _contractList;
            set => Set(ref _contractList, value);
        }

        public AssetManagementContractDTO SelectedContract
        {
            get => _selectedContract;
            // The Set result is ignored, so the device list reloads even when the same contract is
            // assigned again, and assigning null clears Devices once the device query returns.
            set
            {
                Set(ref _selectedContract, value);
                // The load is async void and not awaited, so the setter returns before Devices is
                // rebuilt.
                LoadAssetsForContract();
            }
        }

        /// <summary>
        /// Async void, so callers cannot await it; ContractList is replaced only after the service
        /// answers, and list.Data is copied into a new collection.
        /// </summary>
        public async void Initialize(int customerI3D)
        {
            _customerI3D = customerI3D;
            var list = await _service.GetAllAssetManagementContractsFromCustomer(_customerI3D);
            ContractList = new ObservableCollection<AssetManagementContractDTO>(list.Data);
        }

        /// <summary>
        /// A contract with I3D above 0 is deleted on the server first; an unsaved one (I3D 0, as
        /// made by NewContract) is only removed from the local list.
        /// </summary>
        private async void DeleteContract()
        {
            if (SelectedContract != null)
            {
                if (SelectedContract.I3D > 0)
                {
                    // The disposable from LoadingWindow.Show is held until the awaited delete
                    // finishes.
                    using (LoadingWindow.Show(LocalizedStrings.ContractMainViewModel_DeleteContract_LöscheVertrag))
                    {
                        await _service.DeleteAssetManagementContract(SelectedContract.I3D);
                    }
                }

                ContractList.Remove(SelectedContract);
            }
        }

        /// <summary>
        /// Every checked row becomes one item with ContractI3D set to the contract's current I3D.
        /// For example, a new contract with two checked devices sends two items with ContractI3D 0.
        /// </summary>
        private async void SaveContract()
        {
            if (SelectedContract != null)
            {
                using (LoadingWindow.Show(LocalizedStrings.ContractMainViewModel_SaveContract_SpeichereVertrag))
                {
                    var systems = new List<AssetManagementContractToItemDTO>();
                    foreach (var device in Devices.Where(f => f.IsChecked))
                    {
                        systems.Add(new AssetManagementContractToItemDTO()
                        {
                            ContractI3D = SelectedContract.I3D,
                            ObjectI3D = device.Device.I3D,
                            ObjectKind = BradefenObjectKindNumeric.AssetManagementDevice
                        });
                    }
                    // Items is replaced, not merged: only device-kind entries are rebuilt, so
                    // items of any other object kind are not carried into the saved contract.
                    SelectedContract.Items = systems.ToArray();
                    var result = await _service.SaveAssetManagementContract(SelectedContract);
                    // The returned I3D is written back, so a later save or delete targets the
                    // stored record instead of creating or skipping it.
                    SelectedContract.I3D = result.Data.I3D;
                }
            }
        }

        /// <summary>
        /// The new contract exists only locally until SaveContract runs; it gets placeholder number
        /// and kind texts and the stored customer id.
        /// </summary>
        private void NewContract()
        {
            var newContract = new AssetManagementContractDTO();
            newContract.ContractNumber = LocalizedStrings.ContractMainViewModel_NewContract_KeineNummer;
            newContract.ContractKind = LocalizedStrings.ContractMainView_NeuerVertrag;
            newContract.CustomerI3D = _customerI3D;
            ContractList.Add(newContract);
            // Selecting the added instance triggers LoadAssetsForContract, and since Items is null
            // every device row starts unchecked.
            SelectedContract = ContractList.FirstOrDefault(f => f == newContract);
        }

        /// <summary>
        /// Queries the customer's active devices first and reads SelectedContract only afterwards,
        /// so the rows match whichever contract is selected when the answer arrives.
        /// </summary>
        private async void LoadAssetsForContract()
        {
            var list = await _assetService.GetAllActiveAssetManagementDevicesFromCustomer(new AssetManagementDeviceShortFilter()
            {
                CustomerI3D = _customerI3D
            });

            // Replacing the collection raises one Devices change; rows are then added one by one.
            Devices = new ObservableCollection<ContractsSystemViewModel>();
            var contract = SelectedContract;
            if (contract != null)
            {
                // Device rows are matched against the device-kind items by ObjectI3D. For example,
                // items for 5 and 9 and active devices 5 and 7 give row 5 checked and row 7
                // unchecked; 9 gets no row because it is not in the active list.
                if (contract.Items != null)
                {
                    var items = contract.Items.Where(f => f.ObjectKind == BradefenObjectKindNumeric.AssetManagementDevice).ToList();
                    // A null result or null Data leaves Devices empty.
                    if (list != null && list.Data != null)
                    {
                        foreach (var device in list.Data)
                        {
                            if (items.Any(f => f.ObjectI3D == device.I3D))
                            {
                                this.Devices.Add(new ContractsSystemViewModel()
                                {
                                    Device = device,
                                    IsChecked = true
                                });
                            }
                            else
                            {
                                this.Devices.Add(new ContractsSystemViewModel()
                                {
                                    Device = device
                                });
                            }
                        }
                    }
                }
                //Alle Systeme anzeigen
                else if (list != null && list.Data != null)
                {
                    foreach (var device in list.Data)
                    {
                        this.Devices.Add(new ContractsSystemViewModel()
                        {
                            Device = device
                        });
                    }
                }
            }
        }
    }
}
