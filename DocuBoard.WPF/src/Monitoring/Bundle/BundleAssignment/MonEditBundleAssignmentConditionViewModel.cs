/*
 * Backs a dialog that edits one conditional bundle-assignment filter condition in place.
 * Initialize stores the condition, snapshots it as a DTO, and starts four loads without awaiting
 * them: OS feature roles, service names, application names and custom category fields, each
 * filling a list the view binds to. The selection setters write the chosen service or application
 * straight into Condition.FilterValue, so edits take effect before Save. Cancel restores the
 * snapshot before closing, and Save only closes with a true result. Initialize must run before any
 * selection is set, because the setters dereference Condition.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ConditionalAssignment;
using Bradefen.Core.Extensions;
using Bradefen.Interfaces.CustomCategory;
using Bradefen.Interfaces.CustomCategory.Filter;
using Bradefen.Interfaces.DocuBoard.Device;
using Bradefen.Interfaces.RMMMonitoring.Bundle;
using DevExpress.Mvvm;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Logging;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Monitoring.Bundle.BundleAssignment.Entities;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Interfaces;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using static DocuBoard.Common.Helper.Helper;

namespace DocuBoard.WPF.Views.Monitoring.Bundle.BundleAssignment
{
    public sealed class MonEditBundleAssignmentConditionViewModel : Screen
    {
        /// <summary>
        /// The condition being edited; it is the object passed to Initialize and is changed in
        /// place rather than copied.
        /// </summary>
        private MonConditionalAssignmentFilterCondition _condition;

        public MonEditBundleAssignmentConditionViewModel()
        {
            DisplayName = LocalizedStrings.MonEditBundleAssignmentConditionViewModel_MonEditBundleAssignmentConditionViewModel_BedingungKonfigurieren;
            // Resolved from the Caliburn IoC container and used only to show API errors from the
            // custom category load.
            _messageManager = IoC.Get<IMessageManager>();

            InitCommands();

            // Each enum-backed list holds every defined value of its enum.
            FilterTypes = new BindableCollection<CheckBundleFilterType>(typeof(CheckBundleFilterType).GetEnumValues().Cast<CheckBundleFilterType>());
            FilterTargets = new BindableCollection<CheckBundleFilterTarget>(typeof(CheckBundleFilterTarget).GetEnumValues().Cast<CheckBundleFilterTarget>());
            CustomerSiteSpecialDeviceRoles = new BindableCollection<CustomerSiteSpecialDeviceRole>(typeof(CustomerSiteSpecialDeviceRole).GetEnumValues().Cast<CustomerSiteSpecialDeviceRole>());
            // Roles, Services and Applications start empty and are filled by the loads started
            // from Initialize, while DeviceClasses stays fixed at four class names.
            Roles = new BindableCollection<string>();
            DeviceClasses = new BindableCollection<string> { MonWinServerClass, MonWinClientClass, MonLinClientClass, MonLinServerClass };
            Services = new BindableCollection<AssetManagementServiceNameDTO>();
            Applications = new BindableCollection<string>();
        }

        public ICommand CancelCommand { get; private set; }
        public ICommand SaveCommand { get; private set; }

        public MonConditionalAssignmentFilterCondition Condition
        {
            get => _condition;
            set => Set(ref _condition, value);
        }

        private BindableCollection<CheckBundleFilterType> _filterTypes;
        public BindableCollection<CheckBundleFilterType> FilterTypes
        {
            get => _filterTypes;
            set => Set(ref _filterTypes, value);
        }

        private BindableCollection<CheckBundleFilterTarget> _filterTargets;
        public BindableCollection<CheckBundleFilterTarget> FilterTargets
        {
            get => _filterTargets;
            set => Set(ref _filterTargets, value);
        }

        private BindableCollection<CustomerSiteSpecialDeviceRole> _customerSiteSpecialDeviceRoles;
        public BindableCollection<CustomerSiteSpecialDeviceRole> CustomerSiteSpecialDeviceRoles
        {
            get => _customerSiteSpecialDeviceRoles;
            set => Set(ref _customerSiteSpecialDeviceRoles, value);
        }

        /// <summary>
        /// Snapshot taken in Initialize; Cancel writes it back into Condition to undo changes made
        /// through the selection setters or direct bindings.
        /// </summary>
        private MonConditionalAssignmentFilterConditionDTO _oldCondition;

        private BindableCollection<string> _roles;
        public BindableCollection<string> Roles
        {
            get => _roles;
            set => Set(ref _roles, value);
        }

        /// <summary>
        /// Stays null until LoadCustomCategoryFields succeeds, because the constructor does not
        /// create it.
        /// </summary>
        private ObservableCollection<CustomCategoryAssignmentModel> _customCategoryAvailableOptions;
        public ObservableCollection<CustomCategoryAssignmentModel> CustomCategoryAvailableOptions
        {
            get => _customCategoryAvailableOptions;
            set => Set(ref _customCategoryAvailableOptions, value);
        }

        private BindableCollection<string> _deviceClasses;
        public BindableCollection<string> DeviceClasses
        {
            get => _deviceClasses;
            set => Set(ref _deviceClasses, value);
        }

        private bool _isLoadingServices;
        private AssetManagementServiceNameDTO _selectedService;
        private BindableCollection<AssetManagementServiceNameDTO> _services;

        public BindableCollection<AssetManagementServiceNameDTO> Services
        {
            get => _services;
            set => Set(ref _services, value);
        }

        private BindableCollection<string> _applications;
        private readonly IMessageManager _messageManager;

        public BindableCollection<string> Applications
        {
            get => _applications;
            set => Set(ref _applications, value);
        }

        private string _selectedApplication;

        private bool _isLoadingApplications;

        public string SelectedApplication
        {
            get => _selectedApplication;
            set
            {
                // Assignments that arrive while the application list is loading are dropped
                // entirely, so neither the selection nor Condition.FilterValue changes during the
                // reload.
                if (IsLoadingApplications)
                {
                    return;
                }

                Set(ref _selectedApplication, value);

                // A null selection is stored but leaves FilterValue as it was, so clearing the
                // choice does not clear the condition.
                if (_selectedApplication != null)
                {
                    Condition.FilterValue = _selectedApplication;
                }
            }
        }


        public AssetManagementServiceNameDTO SelectedService
        {
            get => _selectedService;
            set
            {
                // Same guard as for applications, tied to the services load.
                if (IsLoadingServices)
                {
                    return;
                }

                Set(ref _selectedService, value);

                if (_selectedService != null)
                {
                    // For a grouped entry this is the prefix before the first underscore, not a
                    // full service name.
                    Condition.FilterValue = _selectedService.ServiceName;
                }
            }
        }

        public bool IsLoadingServices
        {
            get => _isLoadingServices;
            set => Set(ref _isLoadingServices, value);
        }

        public bool IsLoadingApplications
        {
            get => _isLoadingApplications;
            set => Set(ref _isLoadingApplications, value);
        }

        public void Initialize(MonConditionalAssignmentFilterCondition condition)
        {
            Condition = condition;
            // Taken before any load can change FilterValue, so Cancel returns to the state the
            // caller passed in.
            _oldCondition = Condition.ToDto();

            // Fire-and-forget: Initialize returns before any list is filled, and the loads may
            // complete in any order.
            LoadRoles().Forget();
            LoadServices().Forget();
            LoadApplicationNames().Forget();

            LoadCustomCategoryFields().Forget();
        }

        private async Task LoadCustomCategoryFields()
        {
            // Requests only columns whose object kind is Client or Server.
            var customCategoryColumnsResult = await IoC.Get<IAssetManagementCustomCategoryService>().GetAssetManagementCustomCategoryColumnsByFilter(new AssetManagementCustomCategoryColumnFilter
            {
                ObjectKinds = new List<AssetManagementCustomCategoryObjectKind>
                {
                    AssetManagementCustomCategoryObjectKind.Client,
                    AssetManagementCustomCategoryObjectKind.Server,
                },
            });

            // On failure the error is logged and shown, and CustomCategoryAvailableOptions keeps
            // its previous value.
            if (!customCategoryColumnsResult.IsSuccess)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error(customCategoryColumnsResult.Message);
                _messageManager.ShowError(Generic_Api_Fehler_Titel, Generic_Api_Fehler_Text, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            // Masterdata columns are excluded here, so they get no settings request and no model.
            var customCategoryColumns = customCategoryColumnsResult.Data.Where(x => x.DataKind != AssetManagementCustomCategoryFieldType.Masterdata);

            // Settings for all remaining column ids are fetched in a single call.
            var customCategorySettingsResult = await IoC.Get<IAssetManagementCustomCategoryService>().GetAssetManagementCustomCategorySettingsByFilter(new AssetManagementCustomCategorySettingFilter
            {
                ColumnI3Ds = customCategoryColumns.Select(x => x.I3D).ToList()
            });

            if (!customCategorySettingsResult.IsSuccess)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error(customCategorySettingsResult.Message);
                _messageManager.ShowError(Generic_Api_Fehler_Titel, Generic_Api_Fehler_Text, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            // One model per column; AvailableOptions holds the Value of each setting that belongs
            // to that column and is named Constants.FieldTypeUserFieldName, so a column without
            // such settings gets an empty list. For example, column 7 with matching settings "A"
            // and "B" yields options A and B.
            CustomCategoryAvailableOptions = customCategoryColumns.Select(column => new CustomCategoryAssignmentModel
            {
                ColumnI3D = column.I3D,
                ColumnName = column.Name,
                ObjectKind = column.ObjectKind,
                DataKind = column.DataKind,
                DefaultValue = column.DefaultValue,
                AvailableOptions = customCategorySettingsResult.Data.Where(setting => setting.ColumnI3D == column.I3D && setting.Name == Constants.FieldTypeUserFieldName)
                    .Select(item => item.Value)
                    .ToObservableCollection()
            }).ToObservableCollection();
        }

        private async Task LoadRoles()
        {
            var roleResult = await IoC.Get<IAssetManagementOsFeaturesService>().GetAssetManagementOsFeatureListDistinct();

            // A failed result is ignored silently and leaves Roles empty; on success the names are
            // sorted before being appended.
            if (roleResult.IsSuccess)
            {
                Roles.AddRange(roleResult.Data.OrderBy(x => x));
            }
        }

        private async Task LoadServices()
        {
            // The helper receives a setter for IsLoadingServices and the using scope bounds the
            // load, so SelectedService ignores assignments while Services is being filled.
            using (IsLoadingHelper.Set(x => IsLoadingServices = x))
            {
                var servicesResult = await IoC.Get<IAssetManagementServerService>().GetAssetManagementServiceListDistinct();

                if (servicesResult.IsSuccess)
                {
                    var services = servicesResult.Data;
                    // Services are grouped by the text before the first underscore; a name without
                    // an underscore is its own key.
                    var groupedServices = services.GroupBy(x => x.ServiceName.Split('_')[0]).ToList();

                    Services.AddRange(groupedServices.Select(group =>
                    {
                        // Example: "Svc_1" and "Svc_2" form one group of two and become a single
                        // entry named "Svc" with the first entry's caption, whereas a lone "Svc_3"
                        // keeps its full name.
                        if (group.Count() != 1)
                        {
                            var first = group.First();
                            return new AssetManagementServiceNameDTO()
                            {
                                Caption = first.Caption,
                                ServiceName = group.Key
                            };
                        }
                        else
                        {
                            return group.First();
                        }
                    }));
                }
            }
        }

        private async Task LoadApplicationNames()
        {
            // Set and cleared by hand around the request, unlike LoadServices; while true,
            // SelectedApplication ignores assignments.
            IsLoadingApplications = true;

            var result = await IoC.Get<IAssetManagementServerService>().GetAllApplicationsLite();
            if (result.IsSuccess)
            {
                // The whole collection is replaced rather than appended to, and the names are
                // sorted with duplicates removed. On failure the empty list from the constructor
                // stays.
                Applications = new BindableCollection<string>(result.Data.Select(x => x.DisplayName).OrderBy(x => x).Distinct());
            }

            IsLoadingApplications = false;
        }

        private void InitCommands()
        {
            CancelCommand = new DelegateCommand(Cancel);
            SaveCommand = new DelegateCommand(Save);
        }

        private void Cancel()
        {
            // Writes the snapshot back into the same Condition object so the caller sees the
            // original values, then closes with a false result without awaiting the close.
            Condition.FromDto(_oldCondition);

            TryCloseAsync(false);
        }

        private void Save()
        {
            // Condition was already changed in place, so closing with true is the whole save.
            TryCloseAsync(true);
        }
    }
}
