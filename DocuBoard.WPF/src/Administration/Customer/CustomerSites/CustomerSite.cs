/*
 * Bindable client-side model of a customer site that holds its name, address, contact and audit
 * fields, and raises a change notification whenever a property gets a new value. There are two
 * ways to create one. The name-and-customer constructor starts a new, unsaved site. The DTO
 * constructor copies a record coming from the service. ToDto copies the same twenty values back,
 * so a DTO turned into a CustomerSite and back keeps every field. A new field has to be added to
 * the backing fields, the DTO constructor and ToDto, or it is lost in one direction.
 */
using Caliburn.Micro;
using Bradefen.Interfaces.DocuBoard.Documentation;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using System;

namespace DocuBoard.WPF.Views.Administration.Customer.CustomerSites
{
    /// <summary>
    /// Caliburn's PropertyChangedBase supplies Set, which stores a value and raises PropertyChanged
    /// only when the new value differs from the old one.
    /// </summary>
    public class CustomerSite : PropertyChangedBase
    {
        private string _addressAddition;
        private int _changedByI3D;
        private CreatedByType _changedByType;
        private DateTime _changedDate;
        private string _city;
        private string _country;
        private int _createdByI3D;
        private CreatedByType _createdByType;
        private DateTime _createdDate;
        private int _customerI3D;
        private string _description;
        private string _email;
        private string _fax;
        private int _i3D;
        private bool _isDeleted;
        private string _name;
        private string _phone;
        private string _postOfficeBox;
        private string _street;
        private string _zip;

        /// <summary>
        /// Used for sites not yet stored: I3D stays 0, every text field stays null, IsDeleted is
        /// false and the audit ids are 0. ChangedDate is set equal to CreatedDate, so both hold the
        /// same local timestamp.
        /// </summary>
        public CustomerSite(string name, int customerI3D)
        {
            Name = name;
            CustomerI3D = customerI3D;
            CreatedDate = DateTime.Now;
            ChangedDate = CreatedDate;
        }

        /// <summary>
        /// Copies every field one by one through the properties, so site must not be null.
        /// Notifications raised here reach no one, because nothing can subscribe before
        /// construction ends.
        /// </summary>
        public CustomerSite(CustomerSiteDTO site)
        {
            I3D = site.I3D;
            CustomerI3D = site.CustomerI3D;
            Name = site.Name;
            Description = site.Description;
            Phone = site.Phone;
            Fax = site.Fax;
            Email = site.Email;
            Country = site.Country;
            City = site.City;
            Street = site.Street;
            Zip = site.Zip;
            AddressAddition = site.AddressAddition;
            PostOfficeBox = site.PostOfficeBox;
            CreatedByI3D = site.CreatedByI3D;
            CreatedByType = site.CreatedByType;
            CreatedDate = site.CreatedDate;
            ChangedByI3D = site.ChangedByI3D;
            ChangedByType = site.ChangedByType;
            ChangedDate = site.ChangedDate;
            IsDeleted = site.IsDeleted;
        }

        /// <summary>
        /// Each call builds a fresh DTO from the current property values. Later edits to this
        /// object do not reach DTOs that were already returned.
        /// </summary>
        public CustomerSiteDTO ToDto()
        {
            return new CustomerSiteDTO
            {
                I3D = I3D,
                CustomerI3D = CustomerI3D,
                Name = Name,
                Description = Description,
                Phone = Phone,
                Fax = Fax,
                Email = Email,
                Country = Country,
                City = City,
                Street = Street,
                Zip = Zip,
                AddressAddition = AddressAddition,
                PostOfficeBox = PostOfficeBox,
                CreatedByI3D = CreatedByI3D,
                CreatedByType = CreatedByType,
                CreatedDate = CreatedDate,
                ChangedByI3D = ChangedByI3D,
                ChangedByType = ChangedByType,
                ChangedDate = ChangedDate,
                IsDeleted = IsDeleted,
            };
        }

        public int I3D
        {
            get => _i3D;

            // Every property below follows this pattern: the getter returns the backing field, and
            // the setter goes through Set so bound views refresh only on a real change.
            set => Set(ref _i3D, value);
        }

        public int CustomerI3D
        {
            get => _customerI3D;

            set => Set(ref _customerI3D, value);
        }

        public string Name
        {
            get => _name;

            set => Set(ref _name, value);
        }

        public string Description
        {
            get => _description;

            set => Set(ref _description, value);
        }

        public string Phone
        {
            get => _phone;

            set => Set(ref _phone, value);
        }

        public string Fax
        {
            get => _fax;

            set => Set(ref _fax, value);
        }

        public string Email
        {
            get => _email;

            set => Set(ref _email, value);
        }

        public string Country
        {
            get => _country;

            set => Set(ref _country, value);
        }

        public string City
        {
            get => _city;

            set => Set(ref _city, value);
        }

        public string Street
        {
            get => _street;

            set => Set(ref _street, value);
        }

        public string Zip
        {
            get => _zip;

            set => Set(ref _zip, value);
        }

        public string AddressAddition
        {
            get => _addressAddition;

            set => Set(ref _addressAddition, value);
        }

        public string PostOfficeBox
        {
            get => _postOfficeBox;

            set => Set(ref _postOfficeBox, value);
        }

        public int CreatedByI3D
        {
            get => _createdByI3D;

            set => Set(ref _createdByI3D, value);
        }

        /// <summary>
        /// The creator and the last changer are both typed with the same CreatedByType enum, which
        /// is why ChangedByType below uses it too.
        /// </summary>
        public CreatedByType CreatedByType
        {
            get => _createdByType;

            set => Set(ref _createdByType, value);
        }

        public DateTime CreatedDate
        {
            get => _createdDate;

            set => Set(ref _createdDate, value);
        }

        public int ChangedByI3D
        {
            get => _changedByI3D;

            set => Set(ref _changedByI3D, value);
        }

        public CreatedByType ChangedByType
        {
            get => _changedByType;

            set => Set(ref _changedByType, value);
        }

        public DateTime ChangedDate
        {
            get => _changedDate;

            set => Set(ref _changedDate, value);
        }

        /// <summary>
        /// This flag is only copied to and from the DTO; nothing in this class filters out deleted
        /// sites.
        /// </summary>
        public bool IsDeleted
        {
            get => _isDeleted;

            set => Set(ref _isDeleted, value);
        }
    }
}
