/*
 * Holds a customer node at the top of the customer → site tree that has no policies, with an
 * optional ID, a name and its sites, all raising change notifications through Set.
 */
using System.Collections.ObjectModel;
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.WinUpdates.Models
{
    public class CustomerTreeModel : PropertyChangedBase
    {
        private int? _customerI3D;
        private string _customerName;
        private ObservableCollection<CustomerSiteTreeModel> _customerSites;



        public int? CustomerI3D
        {
            get => _customerI3D;
            set { this.Set(ref _customerI3D, value); }
        }

        public string CustomerName
        {
            get => _customerName;
            set { this.Set(ref _customerName, value); }
        }

        /// <summary>
        /// Starts null, because no constructor creates it.
        /// </summary>
        public ObservableCollection<CustomerSiteTreeModel> CustomerSites
        {
            get => _customerSites;
            set { this.Set(ref _customerSites, value); }
        }
    }
}
