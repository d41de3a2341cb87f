/*
 * Holds one customer list for editing: its id and name, one assignment row per app group, and a
 * checked flag per customer. Both constructors fill the same collections: groups sorted by name,
 * every customer in AllCustomers, then FilterCustomers builds the visible Customers subset.
 * AllCustomers is the master set and Customers a filtered view of it. Each refilter first carries
 * values from Customers back into AllCustomers and then rebuilds the view.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Administration;
using Bradefen.Data.WebServices.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities.Administration.AppGroupCustomerAdministration;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.GroupRightsManagement.GroupManagement.Entities
{
    public class AppGroupCustomerListModel : PropertyChangedBase
    {
        private int _i3d;
        private string _name;
        private ObservableCollection<AppGroupCustomerListToAppGroupAssignmentModel> _appGroups;
        private ObservableCollection<CustomerGridItem> _customers;
        private List<CustomerGridItem> _allCustomers;

        /// <summary>
        /// Builds a list that is not stored yet: I3D stays 0, every group gets a null blacklist
        /// flag (no assignment) and every customer starts unchecked.
        /// </summary>
        public AppGroupCustomerListModel(string name, List<AppGroupDTO> groups, List<CustomerPreviewDTO> customers, bool showChecked,
            bool showUnchecked)
        {
            InitializeLists();
            Name = name;
            foreach (var group in groups.OrderBy(x => x.Name))
            {
                AppGroupCustomerListToAppGroupAssignmentModels.Add(new AppGroupCustomerListToAppGroupAssignmentModel(group.I3D, group.Name, null));
            }

            foreach (var customer in customers)
            {
                AllCustomers.Add(new CustomerGridItem(customer, false));
            }
            FilterCustomers(showChecked, showUnchecked);
        }

        /// <summary>
        /// Rebuilds a stored list; assignment rows are matched against dto.I3D, so rows belonging
        /// to other lists may be passed in and are ignored.
        /// </summary>
        public AppGroupCustomerListModel(AppGroupCustomerListDTO dto,
            List<AppGroupCustomerListToAppGroupAssignmentDTO> appGroupCustomerListToAppGroupAssignments,
            List<AppGroupCustomerAssignmentDTO> groupToCustomerAssignments, 
            List<AppGroupDTO> appGroups, List<CustomerPreviewDTO> customers,
            bool showChecked, bool showUnchecked)
        {
            InitializeLists();

            I3D = dto.I3D;
            Name = dto.Name;

            foreach (var appGroup in appGroups.OrderBy(x => x.Name))
            {
                // The first row matching both this list and the group wins; a group without a row
                // gets a null flag and assignment I3D 0.
                var assignment =
                    appGroupCustomerListToAppGroupAssignments.FirstOrDefault(x => x.AppGroupCustomerListI3D == I3D && x.AppGroupI3D == appGroup.I3D);
                AppGroupCustomerListToAppGroupAssignmentModels.Add(assignment != null
                    ? new AppGroupCustomerListToAppGroupAssignmentModel(appGroup.I3D, appGroup.Name, assignment.IsBlackList, assignment.I3D)
                    : new AppGroupCustomerListToAppGroupAssignmentModel(appGroup.I3D, appGroup.Name, null));
            }

            foreach (var customer in customers)
            {
                // A customer is checked only if some row links it to this list; that row's I3D and
                // list I3D are kept on the item.
                var assignment = groupToCustomerAssignments.FirstOrDefault(x =>
                    x.CustomerI3D == customer.I3D && x.AppGroupListI3D == I3D);
                AllCustomers.Add(assignment != null
                    ? new CustomerGridItem(assignment.I3D, assignment.AppGroupListI3D, customer, true)
                    : new CustomerGridItem(customer, false));
            }

            FilterCustomers(showChecked, showUnchecked);
        }

        private void InitializeLists()
        {
            AppGroupCustomerListToAppGroupAssignmentModels = new ObservableCollection<AppGroupCustomerListToAppGroupAssignmentModel>();
            Customers = new ObservableCollection<CustomerGridItem>();
            AllCustomers = new List<CustomerGridItem>();
        }

        public int I3D
        {
            get => _i3d;
            set => Set(ref _i3d, value);
        }

        public string Name
        {
            get => _name;
            set => Set(ref _name, value);
        }

        public ObservableCollection<AppGroupCustomerListToAppGroupAssignmentModel> AppGroupCustomerListToAppGroupAssignmentModels
        {
            get => _appGroups;
            set => Set(ref _appGroups, value);
        }

        public ObservableCollection<CustomerGridItem> Customers
        {
            get => _customers;
            set => Set(ref _customers, value);
        }

        public List<CustomerGridItem> AllCustomers
        {
            get => _allCustomers;
            set => Set(ref _allCustomers, value);
        }

        /// <summary>
        /// Example: customers A (checked) and B with showChecked true and showUnChecked false give
        /// Customers = [A]. With both flags true, checked items come first, each block sorted by
        /// customer name; with both false, Customers ends up empty.
        /// </summary>
        public void FilterCustomers(bool showChecked, bool showUnChecked)
        {
            // On the first call from a constructor, Customers is still empty, so the sync is
            // skipped and the view is built directly.
            if (Customers.Any())
            {
                UpdateAllCustomers();
            }
            Customers.Clear();
            if (showChecked)
            {
                Customers.AddRange(AllCustomers.Where(x => x.IsChecked).OrderBy(y => y.Customer.Name));
            }

            if (showUnChecked)
            {
                Customers.AddRange(AllCustomers.Where(x => !x.IsChecked).OrderBy(y => y.Customer.Name));
            }
        }

        /// <summary>
        /// Copies ids, customer and checked state from each Customers entry onto the AllCustomers
        /// entry with the same customer I3D; customers not currently shown keep their values.
        /// Because Customers is filled with AllCustomers' own items, a match is usually the same
        /// object unless Customers was replaced through its setter.
        /// </summary>
        public void UpdateAllCustomers()
        {

            foreach (var customer in AllCustomers)
            {

                var updatedCustomer = Customers.FirstOrDefault(x => x.Customer.I3D == customer.Customer.I3D);

                if (updatedCustomer != null)
                {
                    customer.I3D = updatedCustomer.I3D;
                    customer.CustomerListI3D = updatedCustomer.CustomerListI3D;
                    customer.Customer = updatedCustomer.Customer;
                    customer.IsChecked = updatedCustomer.IsChecked;
                }
            }
        }

        /// <summary>
        /// Only I3D and Name are exported; group and customer assignments have their own ToDto on
        /// their models.
        /// </summary>
        public AppGroupCustomerListDTO ToDto()
        {
            return new AppGroupCustomerListDTO {I3D = I3D, Name = Name};
        }
    }
}
