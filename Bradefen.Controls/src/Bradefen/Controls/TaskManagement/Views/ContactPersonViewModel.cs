/*
 * Wraps an address contact and builds its display name once, in the constructor, as last name then
 * first name plus a default marker.
 */
using TaldaLia.Bradefen.WebServices.Entities.Accounts;
using DevExpress.Mvvm;

namespace Bradefen.Controls.TaskManagement.Views;

public class ContactPersonViewModel : BindableBase
{
    private AccountAddressContactDTO _accountAddressContact;

    private string _fullName;

    public AccountAddressContactDTO AccountAddressContact
    {
        get => _accountAddressContact;
        set => SetProperty(ref _accountAddressContact, value, nameof(AccountAddressContact));
    }

    public string FullName
    {
        get => _fullName;
        set => SetProperty(ref _fullName, value, nameof(FullName));
    }

    public ContactPersonViewModel(AccountAddressContactDTO accountAddressContact)
    {
        AccountAddressContact = accountAddressContact;
        FullName = $"{AccountAddressContact.Lastname} {AccountAddressContact.Firstname}";
        // IsDefault takes precedence over DefaultTicket. For example, last name L and first name F
        // with both flags set give "L F (Standard)". Later changes to AccountAddressContact do not
        // rebuild FullName.
        if (AccountAddressContact.IsDefault)
        {
            FullName += " (Standard)";
        }
        else if (AccountAddressContact.DefaultTicket)
        {
            FullName += " (Ticket-Standard)";
        }
    }
}
