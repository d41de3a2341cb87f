/*
 * Copies a contact's I3D and builds one display name from salutation, first and last name.
 */
using Bradefen.Core;
using Bradefen.Data.WebServices.Sales.Customers;

namespace Bradefen.Controls.TaskManager
{
    public class ContactPersonViewModel
    {
        public int I3D { get; }

        public string DisplayText { get; }

        public ContactPersonViewModel(AddressContactDTO contactPerson)
        {
            Guard.NotNull(contactPerson, nameof(contactPerson));

            I3D = contactPerson.I3D;
            // A null salutation adds nothing, and Trim strips only the outer spaces: salutation
            // "Mr", empty first name and last name "B" give "Mr  B", with two spaces kept inside.
            DisplayText = (contactPerson.Salutation?.Salutation + " " + contactPerson.Firstname + " " + contactPerson.Lastname).Trim();
        }
    }
}
