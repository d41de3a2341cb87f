/*
 * Holds a customer's numeric id and name as properties that views can bind to. Each setter goes
 * through Caliburn.Micro's Set, which stores the value and raises PropertyChanged only when the
 * new value differs from the stored one.
 */
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs;
using DocuBoard.WPF.Utilities;
using DocuBoard.WPF.Utilities.ValueValidation;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.VLan.Content
{
    public class CustomerModel : Caliburn.Micro.PropertyChangedBase
    {
        private string _customerName;
        private int _customerI3D;

        /// <summary>
        /// Assigns through the properties rather than the fields, so the same change notification
        /// runs here as in any later edit.
        /// </summary>
        public CustomerModel(int customerI3D, string customerName)
        {
            CustomerI3D = customerI3D;
            CustomerName = customerName;
        }

        public int CustomerI3D
        {
            get { return _customerI3D; }
            set { Set(ref _customerI3D, value); }
        }

        public string CustomerName
        {
            get { return _customerName; }
            set { Set(ref _customerName, value); }
        }
    }
}
