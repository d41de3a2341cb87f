/*
 * Declares the dialogs the employee management screens open, most of them taking the view model
 * for the view being shown. The void members return nothing to the caller, the bool members return
 * an outcome, and the goal and year dialogs return tasks that must be awaited. An implementation
 * must also supply the members inherited from IShowMessageBox and
 * IBradefenFileSystemDialogManager.
 */
using Bradefen.Controls.Interfaces;
using System.Threading.Tasks;
using Bradefen.Controls.DepartmentManagement;
using Bradefen.Controls.EmployeeManagement.AdImport;
using Bradefen.Controls.EmployeeManagement.AdImport.AzureAdValidation;
using Bradefen.Controls.EmployeeManagement.AdImport.ShortSignSettingsDialog;
using Bradefen.Controls.EmployeeManagement.EmployeeArticleManagement;
using Bradefen.Controls.EmployeeManagement.ManagementVariableFields;
using Bradefen.Controls.EmployeeManagement.ProvisionEmployeeGoals;
using Bradefen.Controls.EmployeeManagement.SkillsManagement;
using Bradefen.Controls.EmployeeManagement.SupportLevelManagement;
using Bradefen.Controls.EmployeeManagement.TransferCustomer;
using Bradefen.Controls.EmployeeManagement.TwoFactorAuthentication;
using Bradefen.Controls.SalesAreaManagement;
using TaldaLia.Bradefen.Controls.BradefenFileSystem.Interfaces;

namespace Bradefen.Controls.EmployeeManagement.Interfaces
{
	public interface IEmployeeManagementDialogs : IShowMessageBox, IBradefenFileSystemDialogManager
	{
		void ShowTwoFactorAuthenticationWizardView(
			TwoFactorAuthenticationWizardViewModel twoFactorAuthenticationWizardViewModel);

		void ShowDepartmentsManagementView(DepartmentsManagementViewModel departmentsManagementViewModel);

		void ShowSalesAreasManagementView(SalesAreasManagementViewModel salesAreasManagementViewModel);

		void ShowSupportLevelManagementView(SupportLevelManagementViewModel supportLevelManagementViewModel);

		void ShowSkillsManagementView(SkillsManagementViewModel skillsManagementViewModel);

		/// <summary>
		/// Returns a bool, unlike the void skills view above, so the caller gets an outcome back
		/// from this dialog.
		/// </summary>
		bool ShowManageSkillGroupView(ManageSkillGroupViewModel manageSkillGroupViewModel);

		void ShowEmployeeArticleManagementView(EmployeeArticleManagementViewModel employeeArticleManagementViewModel);
		bool ShowShortSignSettingsDialogView(ShortSignSettingsDialogViewModel shortSignSettingsDialogViewModel);

		bool ShowAzureAdConnectionView(AzureAdValidationViewModel azureAdValidationViewModel);

		void ShowAdImportView(ImportEmployeeFromAdViewModel importEmployeeFromAdViewModel);

		void ShowTransferCustomerView(TransferCustomerViewModel transferCustomerViewModel);

		void ShowManagementVariableFieldsView(ManagementVariableFieldsViewModel variableFieldsViewModel);
		/// <summary>
		/// One of only two asynchronous members here, so the caller has to await it to read the
		/// bool.
		/// </summary>
		Task<bool> ShowGoalManagementView(ProvisionEmployeeGoalsViewModel viewModel);

		/// <summary>
		/// Takes the year as a plain int but returns both parts of the tuple as nullable, so
		/// callers must handle a null InputtedYear as well as a null or false Result.
		/// </summary>
		Task<(bool? Result, int? InputtedYear)> ShowYearInputDialog(int year);
	}
}
