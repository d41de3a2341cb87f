/*
 * Loads the contact-person form markup, then puts keyboard focus into the name field.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Administration.Customer.ContactPersons
{
    public partial class CreateContactPersonView : UserControl
    {
        public CreateContactPersonView()
        {
            InitializeComponent();

            NameEdit.Focus();
        }
    }
}
