/*
 * Turns one asset management partner DTO into a bindable model for the documentation views. The
 * constructor copies each DTO field into a property of the same name, except for the contact name,
 * which it builds from two DTO fields. Every property setter uses DevExpress's SetProperty, so a
 * bound view is notified whenever a value changes. The model holds its own copies of the values,
 * so editing a property later leaves the DTO as it was.
 */
using Bradefen.Data.WebServices.Monitoring.Partners;
using DevExpress.Mvvm;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Models
{
    public class AssetManagementPartnerModel : BindableBase
    {
        /// <summary>
        /// A null DTO throws NullReferenceException at the first field read. Each assignment goes
        /// through a property setter, but no handlers can be attached during construction, so those
        /// change notifications reach no one.
        /// </summary>
        public AssetManagementPartnerModel(AssetManagementPartnerDTO managementPartner)
        {
            this.I3D = managementPartner.I3D;
            this.Company = managementPartner.Company;
            // The contact name is joined as "last, first". For example, last name "Meyer" and
            // first name "Anna" give "Meyer, Anna". String concatenation treats null as empty, so
            // a missing first name gives "Meyer, " and two missing names give ", ".
            this.ContactName = managementPartner.ContactLastName + ", " + managementPartner.ContactFirstName;
            this.Street = managementPartner.Street;
            this.Zip = managementPartner.Zip;
            this.City = managementPartner.City;
            this.Title = managementPartner.Title;
            this.Phone = managementPartner.Phone;
            this.Fax = managementPartner.Fax;
            this.Email = managementPartner.Email;
            this.Web = managementPartner.Web;
            this.Contract = managementPartner.Contract;
            this.Description = managementPartner.Description;
        }

        private int _i3d;

        private string _company;

        private string _title;

        private string _contactName;

        private string _street;

        private string _zip;

        private string _city;

        private string _phone;

        private string _fax;

        private string _email;

        private string _web;

        private string _contract;

        private string _description;

        public int I3D
        {
            get => _i3d;
            set => SetProperty(ref _i3d, value, () => I3D);
        }

        public string Company
        {
            get => _company;
            set => SetProperty(ref _company, value, () => Company);
        }

        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value, () => Title);
        }

        /// <summary>
        /// The model has no separate first and last name. Setting this property replaces the
        /// combined string only, and nothing splits it back into parts.
        /// </summary>
        public string ContactName
        {
            get => _contactName;
            set => SetProperty(ref _contactName, value, () => ContactName);
        }

        public string Street
        {
            get => _street;
            set => SetProperty(ref _street, value, () => Street);
        }

        public string Zip
        {
            get => _zip;
            set => SetProperty(ref _zip, value, () => Zip);
        }

        public string City
        {
            get => _city;
            set => SetProperty(ref _city, value, () => City);
        }

        public string Phone
        {
            get => _phone;
            set => SetProperty(ref _phone, value, () => Phone);
        }

        public string Fax
        {
            get => _fax;
            set => SetProperty(ref _fax, value, () => Fax);
        }

        public string Email
        {
            get => _email;
            set => SetProperty(ref _email, value, () => Email);
        }

        public string Web
        {
            get => _web;
            set => SetProperty(ref _web, value, () => Web);
        }

        public string Contract
        {
            get => _contract;
            set => SetProperty(ref _contract, value, () => Contract);
        }

        public string Description
        {
            get => _description;
            set => SetProperty(ref _description, value, () => Description);
        }
    }
}
