/*
 * Edits one customer-site credential: the constructor copies the DTO's fields into bindable
 * properties, the user edits them, GetUpdatedModel writes them back into the same DTO instance,
 * and UpdateAfterSave takes over the stored I3D and clears HasChanges. HasChanges is driven by the
 * object's own PropertyChanged event. The constructor subscribes to that event only after it has
 * loaded the initial values. The site list offered for selection always starts with a placeholder
 * entry whose I3D is 0, which stands for no site.
 */
using System;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using Bradefen.Core;
using Bradefen.Core.Mvvm;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.Monitoring.AssetManagement;
using Caliburn.Micro;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.Deployment.CustomerSiteCredentials
{
    public class CredentialViewModel : PropertyChangedBase
    {
        /// <summary>
        /// The DTO passed in. GetUpdatedModel mutates and returns this same instance rather than
        /// building a new one.
        /// </summary>
        private readonly AssetManagementCustomerSiteCredentialDTO _model;

        private CustomerSiteDTO _selectedCustomerSite;
        private AssetManagementCustomerSiteCredentialKind _kind;
        private string _name;
        private string _username;
        private string _password;
        private string _IPRangeStart;
        private string _IPRangeEnd;
        private string _domainName;
        private bool _isDeactivated;
        private bool _hasChanges;

        public BradefenObservableCollection<CustomerSiteDTO> CustomerSites { get; }

        public CustomerSiteDTO SelectedCustomerSite
        {
            get => _selectedCustomerSite;
            set => Set(ref _selectedCustomerSite, value);
        }

        public AssetManagementCustomerSiteCredentialKind Kind
        {
            get => _kind;
            set => Set(ref _kind, value);
        }

        public string Name
        {
            get => _name;
            set => Set(ref _name, value);
        }

        public string Username
        {
            get => _username;
            set => Set(ref _username, value);
        }

        public string Password
        {
            get => _password;
            set => Set(ref _password, value);
        }

        public string IPRangeStart
        {
            get => _IPRangeStart;
            set => Set(ref _IPRangeStart, value);
        }

        public string IPRangeEnd
        {
            get => _IPRangeEnd;
            set => Set(ref _IPRangeEnd, value);
        }

        public string DomainName
        {
            get => _domainName;
            set => Set(ref _domainName, value);
        }

        public bool IsDeactivated
        {
            get => _isDeactivated;
            set => Set(ref _isDeactivated, value);
        }

        /// <summary>
        /// The setter is private. It becomes true on any edit of a tracked property, starts true
        /// for a model whose I3D is 0, and is reset only by UpdateAfterSave.
        /// </summary>
        public bool HasChanges { get => _hasChanges; private set { Set(ref _hasChanges, value); } }

        /// <summary>
        /// Names whose change notifications mark the credential as edited. HasChanges itself is
        /// absent, so raising its own notification does not feed back into the handler.
        /// </summary>
        private readonly List<string> _changingProperties = new List<string>()
        {
            nameof(SelectedCustomerSite), nameof(Kind), nameof(Name), nameof(Username), nameof(Password), nameof(IPRangeStart), nameof(IPRangeEnd), nameof(DomainName), nameof(IsDeactivated)
        };

        public CredentialViewModel(AssetManagementCustomerSiteCredentialDTO model, List<CustomerSiteDTO> allCustomerSites)
        {
            Guard.NotNull(model, nameof(model));
            Guard.NotNull(allCustomerSites, nameof(allCustomerSites));

            _model = model;

            // Passing the model's site id lets a deleted site stay in the list when it is the one
            // currently assigned.
            CustomerSites = new BradefenObservableCollection<CustomerSiteDTO>(GetCustomerSites(allCustomerSites, _model.CustomerSiteI3D));
            // A null site id becomes 0 here and so selects the placeholder entry. If the assigned
            // site is not in the list at all, the selection is null.
            SelectedCustomerSite = CustomerSites.FirstOrDefault(f => f.I3D == _model.CustomerSiteI3D.GetValueOrDefault());
            Kind = _model.Kind;
            Name = _model.Name;
            Username = _model.Username;
            Password = _model.Password;
            IPRangeStart = _model.IPRangeStart;
            IPRangeEnd = _model.IPRangeEnd;
            DomainName = _model.DomainName;
            IsDeactivated = _model.IsDeactivated;
            // This runs before the handler is attached, so the assignments above do not count as
            // edits. An unsaved model (I3D 0) starts as changed so it can be saved without being
            // touched.
            HasChanges = model.I3D == 0;

            PropertyChanged += CredentialViewModel_PropertyChanged;
        }

        /// <summary>
        /// Returns an updated version of the model
        /// </summary>
        public AssetManagementCustomerSiteCredentialDTO GetUpdatedModel()
        {
            // Reverses the constructor's mapping: the placeholder's 0 is stored as null and any
            // other id as itself, e.g. choosing site 42 stores 42.
            _model.CustomerSiteI3D = SelectedCustomerSite.I3D != 0 ? (int?)SelectedCustomerSite.I3D : default(int?);
            _model.Kind = Kind;
            _model.Name = Name;
            _model.Username = Username;
            _model.Password = Password;
            _model.IPRangeStart = IPRangeStart;
            _model.IPRangeEnd = IPRangeEnd;
            _model.DomainName = DomainName;
            _model.IsDeactivated = IsDeactivated;

            return _model;
        }

        public void UpdateAfterSave(AssetManagementCustomerSiteCredentialDTO data)
        {
            // Copies the id assigned by the save, so a credential created with I3D 0 keeps its
            // real id for later updates and no longer counts as new.
            _model.I3D = data.I3D;
            HasChanges = false;
        }

        private void CredentialViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Set raises the event only when a value actually differs, so assigning an unchanged
            // value does not mark the credential as edited.
            if (_changingProperties.Contains(e.PropertyName))
            {
                HasChanges = true;
            }
        }

        private List<CustomerSiteDTO> GetCustomerSites(List<CustomerSiteDTO> allCustomerSites, int? customerSiteI3D)
        {
            var result = new List<CustomerSiteDTO>();

            result.Add(new CustomerSiteDTO
            {
                I3D = 0,
                Name = LocalizedStrings.UpdateHistoryViewModel_CreateHistoryGrid_OhneStandort
            });

            // Keeps sites not flagged deleted, plus the assigned one even if deleted. With site 5
            // deleted, site 6 active and customerSiteI3D 5, both are kept. A null id keeps only 6,
            // because comparing an int with null is false.
            result.AddRange(allCustomerSites.Where(f => !f.IsDeleted || (f.I3D == customerSiteI3D)));

            return result;
        }
    }
}
