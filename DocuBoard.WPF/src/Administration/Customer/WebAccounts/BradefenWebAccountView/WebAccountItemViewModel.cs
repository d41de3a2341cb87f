/*
 * Holds one web account, together with the account, address and contact it belongs to, as
 * editable, bindable values for a list. The constructor needs all four objects and calls
 * LoadFromModel. LoadFromModel fills the properties from WebAccount and builds the contact and
 * address captions, then sets HasChanges back to false. The editable setters set HasChanges to
 * true whenever their value actually changes. SaveToModel writes the edited values back into
 * WebAccount, and fills the link fields as well when the record has no I3D yet.
 */
using DevExpress.Mvvm;
using Bradefen.Data.WebServices.Administration.Login;
using TaldaLia.Bradefen.WebServices.Entities.Accounts;
using System;
using System.Linq;

namespace DocuBoard.WPF.Views.Administration.Customer.WebAccounts.BradefenWebAccountView
{
    public class WebAccountItemViewModel : BindableBase
    {
        #region Propertys

        private string _webAccountCaption;
        private string _caption;
        private string _username;
        private string _password;
        private string _repeatPassword;
        private bool _isActive;
        private bool _useTwoFactorAuthentication;
        private int? _twoFactorValidDurationInDays;

        private string _lastLoginIp;
        private DateTime? _lastLoginDate;

        #endregion

        #region Bradefen
        public WebAccountDTO WebAccount { get; set; }
        #endregion

        #region Wrapped 
        public bool UseTwoFactorAuthentication
        {
            get => _useTwoFactorAuthentication;
            set
            {
                // SetProperty returns true only when the new value differs from the stored one, so
                // assigning the same value leaves HasChanges untouched. Only LoadFromModel sets
                // HasChanges back to false.
                if (SetProperty(ref _useTwoFactorAuthentication, value))
                    HasChanges = true;
            }
        }

        public int? TwoFactorValidDurationInDays
        {
            get => _twoFactorValidDurationInDays;
            set
            {
                if (SetProperty(ref _twoFactorValidDurationInDays, value))
                    HasChanges = true;
            }
        }


        public string WebAccountCaption
        {
            get => _webAccountCaption;
            // Unlike the editable properties, this setter, Caption, LastLoginIp and LastLoginDate
            // never set HasChanges.
            set => SetProperty(ref _webAccountCaption, value);
        }

        public string Caption
        {
            get => _caption;
            set => SetProperty(ref _caption, value);
        }

        public string Username
        {
            get => _username;
            set
            {
                if (SetProperty(ref _username, value))
                    HasChanges = true;
            }
        }

        public string Password
        {
            get => _password;
            set
            {
                if (SetProperty(ref _password, value))
                    HasChanges = true;
            }
        }

        public string RepeatPassword
        {
            get => _repeatPassword;
            set
            {
                if (SetProperty(ref _repeatPassword, value))
                    HasChanges = true;
            }
        }

        public bool IsActive
        {
            get => _isActive;
            set
            {
                if (SetProperty(ref _isActive, value))
                    HasChanges = true;
            }
        }

        public string LastLoginIp
        {
            get => _lastLoginIp;
            set => SetProperty(ref _lastLoginIp, value);
        }

        public DateTime? LastLoginDate
        {
            get => _lastLoginDate;
            set => SetProperty(ref _lastLoginDate, value);
        }
        #endregion

        #region Additional
        public string AddressCaption { get; set; }

        /// <summary>
        /// This is a plain auto property, so it raises no change notification. The view's inactive
        /// filter reads it alongside IsActive.
        /// </summary>
        public bool HasChanges { get; set; }
        #endregion

        #region Not Wrapped
        private readonly AccountDTO _account;
        private readonly AccountAddressDTO _accountAddress;
        private readonly AccountAddressContactDTO _accountAddressContact;
        #endregion

        #region Constructor
        public WebAccountItemViewModel(WebAccountDTO webAccount, AccountDTO account, AccountAddressDTO accountAddress, AccountAddressContactDTO accountAddressContact)
        {
            // All four references are required, because SaveToModel and LoadFromModel dereference
            // them without further checks.
            Bradefen.Core.Guard.NotNull(webAccount, nameof(webAccount));
            Bradefen.Core.Guard.NotNull(account, nameof(account));
            Bradefen.Core.Guard.NotNull(accountAddress, nameof(accountAddress));
            Bradefen.Core.Guard.NotNull(accountAddressContact, nameof(accountAddressContact));

            WebAccount = webAccount;
            _account = account;
            _accountAddress = accountAddress;
            _accountAddressContact = accountAddressContact;

            // Instanziierung mit WebAccountDTO immer mit LoadFromModel initialisieren
            LoadFromModel();
        }

        /// <summary>
        /// Verwerte Änderungen in den Bradefen-Entity.
        /// </summary>
        public void SaveToModel()
        {
            // The contact's OldReferenceI3D is used when present, otherwise its I3D. For example,
            // OldReferenceI3D null and I3D 42 gives TypeI3D 42.
            WebAccount.TypeI3D = _accountAddressContact.OldReferenceI3D ?? _accountAddressContact.I3D; // Addresscontact-Id - Bradefen-Legacy 8-)
            // LoadFromModel treats only status 1 as active, so a stored status such as 2 loads as
            // inactive and is written back as 0.
            WebAccount.Status = IsActive ? 1 : 0; // Stati
            WebAccount.Username = Username;
            WebAccount.UseTwoFactorAuthentication = UseTwoFactorAuthentication;
            WebAccount.TwoFactorValidDurationInDays = TwoFactorValidDurationInDays;

            // Nur bei Neuanlage Verknüpfungen zu den anderen Entities aufbauen
            if (WebAccount.I3D == 0)
            {
                // This runs only while I3D is 0, so the links of an existing record are never
                // overwritten.
                WebAccount.Type = 2; // Typ: Kunde
                // This takes the Number from the first account type that has CustomerData, and is
                // null when there is none.
                WebAccount.CustomerI3D = _account.AccountTypes.FirstOrDefault(f => f.CustomerData is not null)?.CustomerData.Number; // Kundennummer
                WebAccount.AccountI3D = _account.I3D;
                WebAccount.AddressI3D = _accountAddress.OldReferenceI3D;
                WebAccount.AddressContactI3D = _accountAddressContact.OldReferenceI3D;
                WebAccount.AccountAddressI3D = _accountAddress.I3D;
                WebAccount.AccountAddressContactI3D = _accountAddressContact.I3D;
            }
        }

        /// <summary>
        /// Verwirft die nicht gespeicherten Änderungen durch neuinitialisieren mit WebAccountDTO.
        /// </summary>
        public void LoadFromModel()
        {
            // A new record takes its captions from the contact and address passed to the
            // constructor. An existing record looks them up in _account.Addresses.
            bool isNewModel = WebAccount.I3D == 0;

            // Details zum übergeordneten AddressContact
            var addressContact = (_account.Addresses?.SelectMany(f => f.Contacts).ToList()?.FirstOrDefault(f => f.I3D == WebAccount.AccountAddressContactI3D)
                ?? _account.Addresses?.SelectMany(f => f.Contacts).ToList()?.FirstOrDefault(f => f.OldReferenceI3D == WebAccount.AddressContactI3D));
            // The contact is searched first by AccountAddressContactI3D, then by OldReferenceI3D
            // against AddressContactI3D. A new record shows "Firstname Lastname*". If no match is
            // found, or Addresses is null, the caption is "<ERROR>".
            Caption = isNewModel ? (_accountAddressContact.Firstname + " " + _accountAddressContact.Lastname + "*") : (addressContact is null ? "<ERROR>" : addressContact.Firstname + " " + addressContact.Lastname);

            // Details zur übergeordneten Address
            var address = (_account.Addresses?.FirstOrDefault(f => f.I3D == WebAccount.AccountAddressI3D)
                ?? _account.Addresses?.FirstOrDefault(f => f.OldReferenceI3D == WebAccount.AddressI3D));
            // The address is matched the same way, first by AccountAddressI3D, then by
            // OldReferenceI3D, and the caption has the form "City/Street".
            AddressCaption = isNewModel ? (_accountAddress.City + "/" + _accountAddress.Street) : (address is null ? "<ERROR>" : address.City + "/" + address.Street);

            // Anzeigewerte
            WebAccountCaption = WebAccount.Username;
            IsActive = WebAccount.Status == 1;
            // A null username becomes an empty string, so the field always holds a string.
            Username = WebAccount.Username ?? string.Empty;
            UseTwoFactorAuthentication = WebAccount.UseTwoFactorAuthentication;
            TwoFactorValidDurationInDays = WebAccount.TwoFactorValidDurationInDays;
            LastLoginDate = WebAccount.LastLoginDate;
            LastLoginIp = WebAccount.LastLoginIP ?? string.Empty;
            // Both password fields are cleared on every load.
            Password = string.Empty;
            RepeatPassword = string.Empty;
            // This must come after all the assignments above, because each editable setter sets
            // HasChanges to true. Without it, every freshly loaded item would appear changed.
            HasChanges = false;
        }

        #endregion
    }
}
