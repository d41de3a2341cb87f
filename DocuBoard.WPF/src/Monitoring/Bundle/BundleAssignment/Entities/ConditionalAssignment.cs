/*
 * Client-side editable models for a bundle's conditional assignment: a named rule attached to a
 * parent object, optionally narrowed to a customer and site. Its filter is a tree of groups, each
 * with a logical operator, conditions and nested subgroups. Every level converts to and from its
 * DTO, so loading, saving and cloning all pass through the DTO shape. After loading,
 * LoadAdditionalInfo walks the whole tree and fills display text for conditions that refer to a
 * device or a custom category column, using services resolved from IoC.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.Micro;
using Bradefen.Data.WebServices.DocuBoard.CustomerDashboard;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Interfaces.RMMMonitoring.Bundle;
using Bradefen.Interfaces.RMMMonitoring.ConditionalAssignment;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ConditionalAssignment;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Monitoring.Bundle.BundleAssignment.Entities
{
    /// <summary>
    /// Pairs a device with the customer it belongs to, so both can be shown together in a preview.
    /// </summary>
    public class ConditionalAssignmentDevicePreviewItem
    {
        public ConditionalAssignmentDevicePreviewItem(AssetManagementDeviceTreeInformationDTO device, CustomerPreviewDTO customer)
        {
            Device = device;
            Customer = customer;
        }

        public AssetManagementDeviceTreeInformationDTO Device { get; set; }

        public CustomerPreviewDTO Customer { get; set; }
    }

    public class MonConditionalAssignment : PropertyChangedBase, ICloneable
    {
        private int _parentObjectI3D;
        private DateTime _createdDate;
        private int? _customerI3D;
        private int? _customerSiteI3D;
        private int _i3D;
        private bool _isDisabled;
        private string _name;
        private MonConditionalAssignmentParentType _parentObjectType;

        /// <summary>
        /// A new assignment starts with its creation time set to now and one empty OR group, so the
        /// editor always has a root group to add conditions to.
        /// </summary>
        public MonConditionalAssignment(
            int parentObjectI3D,
            MonConditionalAssignmentParentType parentType)
        {
            ParentObjectI3D = parentObjectI3D;
            ParentObjectType = parentType;
            CreatedDate = DateTime.Now;
            Groups = new BindableCollection<MonConditionalAssignmentFilterGroup>()
            {
                new MonConditionalAssignmentFilterGroup(LogicalOperationType.OR)
            };
        }

        /// <summary>
        /// Groups must exist before FromDto runs, because FromDto clears and refills that
        /// collection rather than replacing it.
        /// </summary>
        public MonConditionalAssignment(MonConditionalAssignmentDTO dto)
        {
            Groups = new BindableCollection<MonConditionalAssignmentFilterGroup>();
            FromDto(dto);
        }

        public int I3D
        {
            get
            {
                return _i3D;
            }

            set
            {
                Set(ref _i3D, value);
            }
        }

        public int ParentObjectI3D
        {
            get
            {
                return _parentObjectI3D;
            }

            set
            {
                Set(ref _parentObjectI3D, value);
            }
        }

        public MonConditionalAssignmentParentType ParentObjectType
        {
            get
            {
                return _parentObjectType;
            }

            set
            {
                Set(ref _parentObjectType, value);
            }
        }

        public int? CustomerI3D
        {
            get
            {
                return _customerI3D;
            }

            set
            {
                Set(ref _customerI3D, value);
            }
        }

        public int? CustomerSiteI3D
        {
            get
            {
                return _customerSiteI3D;
            }

            set
            {
                Set(ref _customerSiteI3D, value);
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }

            set
            {
                Set(ref _name, value);
            }
        }

        public DateTime CreatedDate
        {
            get
            {
                return _createdDate;
            }

            set
            {
                Set(ref _createdDate, value);
            }
        }

        public bool IsDisabled
        {
            get
            {
                return _isDisabled;
            }

            set
            {
                Set(ref _isDisabled, value);
            }
        }

        /// <summary>
        /// The collection is get-only, so views bound to it keep the same instance across FromDto
        /// reloads.
        /// </summary>
        public BindableCollection<MonConditionalAssignmentFilterGroup> Groups { get; }

        public MonConditionalAssignmentDTO ToDto()
        {
            return new MonConditionalAssignmentDTO
            {
                I3D = I3D,
                ParentObjectI3D = ParentObjectI3D,
                ParentObjectType = ParentObjectType,
                CustomerI3D = CustomerI3D,
                CustomerSiteI3D = CustomerSiteI3D,
                Name = Name,
                CreatedDate = CreatedDate,
                IsDisabled = IsDisabled,
                Groups = Groups.Select(group => group.ToDto()).ToList()
            };
        }

        /// <summary>
        /// Scalar properties are copied one by one through their setters, so each raises its own
        /// change notification. Any existing groups are then discarded and rebuilt from the DTO
        /// tree.
        /// </summary>
        public void FromDto(MonConditionalAssignmentDTO dto)
        {
            I3D = dto.I3D;
            ParentObjectI3D = dto.ParentObjectI3D;
            ParentObjectType = dto.ParentObjectType;
            CustomerI3D = dto.CustomerI3D;
            CustomerSiteI3D = dto.CustomerSiteI3D;
            Name = dto.Name;
            CreatedDate = dto.CreatedDate;
            IsDisabled = dto.IsDisabled;

            Groups.Clear();
            Groups.AddRange(dto.Groups.Select(group => new MonConditionalAssignmentFilterGroup(group)));
        }

        /// <summary>
        /// All top-level groups load their display info concurrently. Each group recurses into its
        /// own conditions and subgroups.
        /// </summary>
        public async Task LoadAdditionalInfo()
        {
            await Task.WhenAll(
                Groups.Select(x => x.LoadAdditionalInfo())
            );
        }

        /// <summary>
        /// The copy is made by a full round trip through ToDto and the DTO constructor. The clone
        /// therefore gets new group and condition objects, and editing it leaves this instance
        /// untouched.
        /// </summary>
        public object Clone()
        {
            return new MonConditionalAssignment(ToDto());
        }
    }

    public class MonConditionalAssignmentFilterCondition : PropertyChangedBase
    {
        private CheckBundleFilterTarget _filterTarget;
        private CheckBundleFilterType _filterType;
        private string _filterValue;
        private bool _isInverted;
        private string _additionalInfo;
        private int? _customCategoryColumnI3D;

        /// <summary>
        /// FilterTarget is assigned before FilterValue on purpose. Setting the target can clear the
        /// value, so the reverse order would wipe the value just passed in.
        /// </summary>
        public MonConditionalAssignmentFilterCondition(CheckBundleFilterTarget target, CheckBundleFilterType type, string value, bool isInverted)
        {
            FilterTarget = target;
            FilterType = type;
            FilterValue = value;
            IsInverted = isInverted;
        }

        public MonConditionalAssignmentFilterCondition(MonConditionalAssignmentFilterConditionDTO dto)
        {
            FromDto(dto);
        }

        /// <summary>
        /// Only two targets produce extra text. For any other target this completes without
        /// changing AdditionalInfo, and when a lookup finds nothing the previous text also stays.
        /// </summary>
        public async Task LoadAdditionalInfo()
        {
            if (FilterTarget == CheckBundleFilterTarget.MA3_TREE_DEVICE_I3D)
            {
                // For a device target, FilterValue holds the device id as text and is parsed with
                // int.Parse. It must therefore be an integer string when this runs.
                Result<AssetManagementDevicesOverviewResponseDTO> deviceObject = await IoC.Get<IAssetManagementServerService>()
                    .GetAssetManagementDevicesOverviewsByFilter(new Bradefen.Data.WebServices.Monitoring.Helper.AssetManagementDevicesOverviewFilterDTO
                    {
                        DeviceI3Ds = int.Parse(FilterValue).ObjectToList()
                    });

                var deviceDto = deviceObject.Data.Result.FirstOrDefault();
                if (deviceDto == null)
                {
                    return;
                }

                // Produces text of the form "customer name -> device short name".
                AdditionalInfo = $"{deviceDto.CustomerName} -> {deviceDto.ShortName}";
            }

            if (FilterTarget == CheckBundleFilterTarget.CUSTOM_CATEGORY_TYPE)
            {
                // A missing or non-positive column id means no column has been chosen yet, so no
                // lookup is made.
                if (CustomCategoryColumnI3D is null or <= 0)
                {
                    return;
                }

                var result = await IoC.Get<IAssetManagementCustomCategoryService>().GetAssetManagementCustomCategoryColumnsByFilter(new Bradefen.Interfaces.CustomCategory.Filter.AssetManagementCustomCategoryColumnFilter { I3Ds = CustomCategoryColumnI3D.Value.ObjectToList() });

                var currentCustomCategoryInfo = result.Data.FirstOrDefault();
                if (currentCustomCategoryInfo == null)
                {
                    return;
                }

                // Produces the column name, then the localized default-value label and the
                // column's default value, for example "Name -> label = 5".
                AdditionalInfo = $"{currentCustomCategoryInfo.Name} -> {LocalizedStrings.MonConditionalAssignmentFilterCondition_LoadAdditionalInfo_Standardwert} = {currentCustomCategoryInfo.DefaultValue}";
            }
        }

        public CheckBundleFilterTarget FilterTarget
        {
            get
            {
                return _filterTarget;
            }

            // Changing the target resets FilterValue to an empty string, because a value typed for
            // one target has no meaning for another. Assigning the same target again keeps the
            // value.
            set
            {
                if (value != _filterTarget)
                {
                    FilterValue = string.Empty;
                }
                Set(ref _filterTarget, value);
            }
        }

        public CheckBundleFilterType FilterType
        {
            get
            {
                return _filterType;
            }

            set
            {
                Set(ref _filterType, value);
            }
        }

        public string FilterValue
        {
            get
            {
                return _filterValue;
            }

            set
            {
                Set(ref _filterValue, value);
            }
        }

        public string AdditionalInfo
        {
            get
            {
                return _additionalInfo;
            }

            set
            {
                Set(ref _additionalInfo, value);
            }
        }

        public bool IsInverted
        {
            get
            {
                return _isInverted;
            }

            set { Set(ref _isInverted, value); }
        }

        public int? CustomCategoryColumnI3D
        {
            get
            {
                return _customCategoryColumnI3D;
            }

            set
            {
                Set(ref _customCategoryColumnI3D, value);
            }
        }

        public MonConditionalAssignmentFilterConditionDTO ToDto()
        {
            return new MonConditionalAssignmentFilterConditionDTO
            {
                FilterTarget = FilterTarget,
                FilterType = FilterType,
                FilterValue = FilterValue,
                IsInverted = IsInverted,
                CustomCategoryColumnI3D = CustomCategoryColumnI3D
            };
        }

        /// <summary>
        /// Target is restored before value for the same reason as in the constructor. Otherwise the
        /// stored filter value would be cleared on load.
        /// </summary>
        public void FromDto(MonConditionalAssignmentFilterConditionDTO dto)
        {
            FilterTarget = dto.FilterTarget;
            FilterType = dto.FilterType;
            FilterValue = dto.FilterValue;
            IsInverted = dto.IsInverted;
            CustomCategoryColumnI3D = dto.CustomCategoryColumnI3D;
        }
    }

    /// <summary>
    /// A filter node that combines its conditions and subgroups with LogicalOperationType. Children
    /// merges both kinds into a single list for tree views that need one items source.
    /// </summary>
    public class MonConditionalAssignmentFilterGroup : PropertyChangedBase
    {
        private LogicalOperationType _logicalOperationType;

        public MonConditionalAssignmentFilterGroup(LogicalOperationType operationType)
        {
            LogicalOperationType = operationType;
            Children = new BindableCollection<object>();
            Groups = new BindableCollection<MonConditionalAssignmentFilterGroup>();
            Conditions = new BindableCollection<MonConditionalAssignmentFilterCondition>();

            // The handlers are attached before anything is added, so every later Add to Groups or
            // Conditions is mirrored into Children.
            Groups.CollectionChanged += RefreshChildrenCollection;
            Conditions.CollectionChanged += RefreshChildrenCollection;
        }

        public MonConditionalAssignmentFilterGroup(MonConditionalAssignmentFilterGroupDTO dto)
        {
            LogicalOperationType = dto.LogicalOperationType;
            Children = new BindableCollection<object>();
            Groups = new BindableCollection<MonConditionalAssignmentFilterGroup>();
            Conditions = new BindableCollection<MonConditionalAssignmentFilterCondition>();

            Groups.CollectionChanged += RefreshChildrenCollection;
            Conditions.CollectionChanged += RefreshChildrenCollection;

            // Conditions are added before subgroups, so after loading from a DTO, Children lists
            // all conditions first and then all groups.
            foreach (MonConditionalAssignmentFilterCondition condition in dto.Conditions.Select(condition => new MonConditionalAssignmentFilterCondition(condition)))
            {
                Conditions.Add(condition);
            }

            foreach (MonConditionalAssignmentFilterGroup group in dto.Groups.Select(group => new MonConditionalAssignmentFilterGroup(group)))
            {
                Groups.Add(group);
            }
        }

        /// <summary>
        /// All conditions of this group load concurrently. The subgroups start only after every
        /// condition has finished, and each subgroup repeats this pattern recursively.
        /// </summary>
        public async Task LoadAdditionalInfo()
        {
            await Task.WhenAll(
                Conditions.Select(x => x.LoadAdditionalInfo())
            );

            await Task.WhenAll(
                Groups.Select(x => x.LoadAdditionalInfo())
            );
        }

        public LogicalOperationType LogicalOperationType
        {
            get
            {
                return _logicalOperationType;
            }

            set
            {
                Set(ref _logicalOperationType, value);
            }
        }

        public BindableCollection<MonConditionalAssignmentFilterGroup> Groups { get; }

        public BindableCollection<MonConditionalAssignmentFilterCondition> Conditions { get; }

        public BindableCollection<object> Children { get; }

        /// <summary>
        /// New items are appended at the end of Children, so its order follows the order in which
        /// items were added across both collections. Removed items are taken out by reference.
        /// </summary>
        private void RefreshChildrenCollection(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                Children.AddRange(e.NewItems.Cast<object>());
            }

            if (e.OldItems != null)
            {
                foreach (var item in e.OldItems)
                {
                    Children.Remove(item);
                }
            }
        }

        /// <summary>
        /// Nested groups and conditions are converted recursively. Children is not stored, since it
        /// is rebuilt from Groups and Conditions.
        /// </summary>
        public MonConditionalAssignmentFilterGroupDTO ToDto()
        {
            return new MonConditionalAssignmentFilterGroupDTO
            {
                LogicalOperationType = LogicalOperationType,
                Groups = Groups.Select(group => group.ToDto()).ToList(),
                Conditions = Conditions.Select(condition => condition.ToDto()).ToList()
            };
        }
    }
}
