/*
 * Bindable holder for a tenant id, an application id and a key, where each setter raises change
 * notification through SetProperty. ConnectCommand is wired to GetAdLists, which connects to
 * nothing itself. It only raises RequestClose with true and leaves the entered values to whoever
 * handles that event.
 */
using Bradefen.Controls.Interfaces;
using DevExpress.Mvvm;
using System;
using System.Windows.Input;

namespace Bradefen.Controls.EmployeeManagement.AdImport.AzureAdValidation
{
    public class AzureAdValidationViewModel : BindableBase, IRequestCloseDialog
    {
        private string _tenantId;

        private string _applicationId;

        private string _inventoryKey;

        public string TenantId
        {
            get
                => _tenantId;
            set
                => SetProperty(ref _tenantId, value, () => TenantId);
        }

        public string ApplicationId
        {
            get
                => _applicationId;
            set
                => SetProperty(ref _applicationId, value, () => ApplicationId);
        }

        public string InventoryKey
        {
            get
                => _inventoryKey;
            set
                => SetProperty(ref _inventoryKey, value, () => InventoryKey);
        }

        public event EventHandler<bool> RequestClose;

        public ICommand ConnectCommand { get; }

        public AzureAdValidationViewModel()
        {
            ConnectCommand = new DelegateCommand(GetAdLists);
        }

        /// <summary>
        /// Closes with a positive result without checking whether any of the three values is filled
        /// in.
        /// </summary>
        private void GetAdLists()
        {
			RequestClose?.Invoke(this, true);
        }
    }
}
