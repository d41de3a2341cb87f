/*
 * Holds the customer accounts picked in a task-management wizard as wizard data; the list is fixed
 * after construction, but its contents stay editable.
 */
using Bradefen.Data.WebServices.Accounts;
using System.Collections.Generic;

namespace DocuBoard.BL.VariableWizard.WizardData.TaskManagement
{
    public class TaskManagementCustomerSelectionWizardData : IHaveVariableWizardData
    {
        #region Properties

        public List<AccountSearchItemDTO> Customers { get; }

        #endregion

        #region Constructors

        public TaskManagementCustomerSelectionWizardData(List<AccountSearchItemDTO> customers) => Customers = customers;

        #endregion
    }
}
