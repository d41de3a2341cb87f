/*
 * Holds one vendor business account as properties that notify bound views of changes, and converts
 * it to and from its transfer object. FromDto copies every DTO field in through the setters and
 * decrypts the three credential fields. ToDto builds a fresh DTO from the current values and
 * encrypts those same fields again, so reading a DTO in and writing it out gives back the same
 * data in the same form. The two constructors differ only in their starting state: blank with
 * Country "de", or filled from a DTO.
 */
using System;
using Caliburn.Micro;
using Bradefen.Interfaces.DocuBoard.AntiVirus;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus;
using DocuBoard.Common.Helper;
using DocuBoard.WPF.Views.AntiVirManagment.TreeItems;

namespace DocuBoard.WPF.Views.AntiVirManagment.GDataSettings
{
    /// <summary>
    /// Editable form of a vendor business account. User name, password and reference number are
    /// held in plain text here and are encrypted only in the DTO.
    /// </summary>
    public class GDataBusinessAccount : PropertyChangedBase
    {
        private string _addressSuffix;
        private string _city;
        private string _company;
        private string _country;
        private int _customerI3D;
        private string _eMail;
        private string _firstName;
        private int _i3D;
        private bool _isDisabled;
        private string _lastName;
        private string _password;
        private string _phone;
        private string _referenceNumber;
        private string _street;
        private string _taxId;
        private GDataTitle _title;
        private string _userName;
        private string _zip;

        public GDataBusinessAccount()
        {
            // Only new accounts get "de". Accounts built from a DTO take the DTO's country.
            Country = "de";
        }

        /// <summary>
        /// Runs FromDto on the fresh instance, so a null dto throws a NullReferenceException at the
        /// first field access and no object is returned.
        /// </summary>
        public GDataBusinessAccount(GDataBusinessAccountDTO dto)
        {
            FromDto(dto);
        }

        /// <summary>
        /// Can also be called on an existing instance to overwrite every field. Each assignment
        /// goes through its setter, so bound views refresh field by field and may briefly see a mix
        /// of old and new values during the call.
        /// </summary>
        public void FromDto(GDataBusinessAccountDTO dto)
        {
            I3D = dto.I3D;
            CustomerI3D = dto.CustomerI3D;
            // A missing or unknown title string becomes None rather than throwing.
            Title = Enum.TryParse(dto.Title, out GDataTitle titleTmp) ? titleTmp : GDataTitle.None;
            FirstName = dto.FirstName;
            LastName = dto.LastName;
            EMail = dto.EMail;
            Phone = dto.Phone;
            Company = dto.Company;
            TaxId = dto.TaxId;
            Zip = dto.Zip;
            City = dto.City;
            Country = dto.Country;
            Street = dto.Street;
            AddressSuffix = dto.AddressSuffix;
            IsDisabled = dto.IsDisabled;
            // The DTO stores these three fields encrypted. They are decrypted for editing, and
            // ToDto encrypts them again.
            UserName = StringCipher.Decrypt(dto.UserName);
            Password = StringCipher.Decrypt(dto.Password);
            ReferenceNumber = StringCipher.Decrypt(dto.ReferenceNumber);
        }

        public GDataBusinessAccountDTO ToDto()
        {
            // Builds a new DTO on every call, so changing the returned object does not affect this
            // instance. Title is written as the enum member's name, which FromDto reads back with
            // Enum.TryParse: Mr becomes "Mr" and then Mr again.
            var dto = new GDataBusinessAccountDTO
            {
                I3D = I3D,
                CustomerI3D = CustomerI3D,
                Title = Title.ToString() ?? "",
                FirstName = FirstName,
                LastName = LastName,
                EMail = EMail,
                Phone = Phone,
                Company = Company,
                TaxId = TaxId,
                Zip = Zip,
                City = City,
                Country = Country,
                Street = Street,
                AddressSuffix = AddressSuffix,
                IsDisabled = IsDisabled,
                UserName = StringCipher.Encrypt(UserName),
                Password = StringCipher.Encrypt(Password),
                ReferenceNumber = StringCipher.Encrypt(ReferenceNumber)
            };

            return dto;
        }

        /// <summary>
        /// Every property follows this pattern: Caliburn's Set stores the value and raises
        /// PropertyChanged only when the new value differs from the old one, so assigning an equal
        /// value notifies nobody.
        /// </summary>
        public int I3D
        {
            get { return _i3D; }
            set { Set(ref _i3D, value); }
        }

        public int CustomerI3D
        {
            get { return _customerI3D; }
            set { Set(ref _customerI3D, value); }
        }

        public GDataTitle Title
        {
            get { return _title; }
            set { Set(ref _title, value); }
        }

        public string FirstName
        {
            get { return _firstName; }
            set { Set(ref _firstName, value); }
        }

        public string LastName
        {
            get { return _lastName; }
            set { Set(ref _lastName, value); }
        }

        public string EMail
        {
            get { return _eMail; }
            set { Set(ref _eMail, value); }
        }

        public string Phone
        {
            get { return _phone; }
            set { Set(ref _phone, value); }
        }

        public string Company
        {
            get { return _company; }
            set { Set(ref _company, value); }
        }

        public string TaxId
        {
            get { return _taxId; }
            set { Set(ref _taxId, value); }
        }

        public string Zip
        {
            get { return _zip; }
            set { Set(ref _zip, value); }
        }

        public string City
        {
            get { return _city; }
            set { Set(ref _city, value); }
        }

        public string Country
        {
            get { return _country; }
            set { Set(ref _country, value); }
        }

        public string Street
        {
            get { return _street; }
            set { Set(ref _street, value); }
        }

        public string AddressSuffix
        {
            get { return _addressSuffix; }
            set { Set(ref _addressSuffix, value); }
        }

        public bool IsDisabled
        {
            get { return _isDisabled; }
            set { Set(ref _isDisabled, value); }
        }

        /// <summary>
        /// FromDto and ToDto always handle this together with Password and ReferenceNumber, so the
        /// three fields are either all decrypted or all encrypted.
        /// </summary>
        public string UserName
        {
            get { return _userName; }
            set { Set(ref _userName, value); }
        }

        public string Password
        {
            get { return _password; }
            set { Set(ref _password, value); }
        }

        /// <summary>
        /// The plain value held here is what the connection manager sends as the subscription
        /// identifier when it discontinues the account.
        /// </summary>
        public string ReferenceNumber
        {
            get { return _referenceNumber; }
            set { Set(ref _referenceNumber, value); }
        }
    }
}
